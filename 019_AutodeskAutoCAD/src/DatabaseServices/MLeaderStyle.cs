/*
 * Exposes a native multileader style object to managed code as typed properties and a few methods,
 * each of which forwards straight to a Module1 function. A getter takes the native pointer from
 * GetImpObj, calls a Module1 reader, keeps the wrapper alive until that call returns, and casts
 * the native value or enum to its managed type. A setter casts the managed value to its native
 * counterpart and calls a Module1 writer that returns an ErrorStatus. Any nonzero status is passed
 * to Interop.ThrowExceptionForErrorStatus. No value is cached on the managed side, so every read
 * and write reaches the native object held through DBObject.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using System.ComponentModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbMLeaderStyle")]
    [TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.MLeaderStyle, acdbmgd]], acdbmgd")]
    public partial class MLeaderStyle : DBObject
    {
        /// <summary>
        /// Reinterprets the pointer held by DBObject as the native multileader style type. Every
        /// member below gets its native target through this cast rather than storing a pointer of
        /// its own.
        /// </summary>
        internal unsafe AcDbMLeaderStyle* GetImpObj() => (AcDbMLeaderStyle*) base.GetImpObj();

        /// <summary>
        /// Hands the raw native pointer and the autoDelete flag to DBObject, which holds both. The
        /// flag crosses the boundary as a one-byte boolean because of the U1 marshalling attribute.
        /// </summary>
        protected internal MLeaderStyle(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }

        #region Public Methods
        /// <summary>
        /// The content type is read through adov and written through adow. Both directions use a
        /// plain enum cast, which keeps the numeric value, so the managed ContentType members have
        /// to line up with the native ones by value.
        /// </summary>
        public unsafe ContentType ContentType
        {
            get
            {
                AcDbMLeaderStyle.ContentType result;
                // The native pointer is fetched and used within a single expression. The wrapper
                // holds no copy of it between calls.
                result = Module1.adov(this.GetImpObj());
                // GC.KeepAlive keeps this wrapper reachable until the native call has returned, so
                // its finalizer cannot run while the pointer taken from it is still being used.
                // Every accessor and method below ends with the same call.
                GC.KeepAlive(this);
                return (ContentType) result;
            }
            [Category("Work Flow")]
            set
            {
                ErrorStatus result;
                // Every setter here follows this shape: cast the managed value to its native type,
                // then call the writer, which reports the outcome as an ErrorStatus.
                result = (ErrorStatus) Module1.adow(this.GetImpObj(), (AcDbMLeaderStyle.ContentType) value);
                // Zero counts as success. Any other status is handed on as an exception rather
                // than being returned to the caller.
                if (result != 0)
                {
                    // The status is passed on as its raw integer code.
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DrawMLeaderOrderType follows the same pattern: adot reads the value and adou writes it,
        /// and both directions use a numeric enum cast.
        /// </summary>
        public unsafe DrawMLeaderOrderType DrawMLeaderOrderType
        {
            get
            {
                AcDbMLeaderStyle.DrawMLeaderOrderType result;
                result = Module1.adot(this.GetImpObj());
                GC.KeepAlive(this);
                return (DrawMLeaderOrderType) result;
            }
            [Category("Work Flow")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adou(this.GetImpObj(), (AcDbMLeaderStyle.DrawMLeaderOrderType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DrawLeaderOrderType is read through ador and written through ados. As with the previous
        /// property, the managed and native enums correspond only by numeric value.
        /// </summary>
        public unsafe DrawLeaderOrderType DrawLeaderOrderType
        {
            get
            {
                AcDbMLeaderStyle.DrawLeaderOrderType result;
                result = Module1.ador(this.GetImpObj());
                GC.KeepAlive(this);
                return (DrawLeaderOrderType) result;
            }
            [Category("Work Flow")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.ados(this.GetImpObj(), (AcDbMLeaderStyle.DrawLeaderOrderType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// MaxLeaderSegmentsPoints passes the int through unchanged in both directions. No range
        /// check is made on this side, so whether zero or a negative count is accepted shows up
        /// only as the status returned by adoq.
        /// </summary>
        public unsafe int MaxLeaderSegmentsPoints
        {
            get
            {
                int result;
                result = Module1.adop(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Work Flow")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adoq(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The managed AngleConstraint maps to the native SegmentAngleType by a numeric cast in
        /// both directions. SecondSegmentAngleConstraint below uses the same mapping with its own
        /// pair of functions, adol and adom.
        /// </summary>
        public unsafe AngleConstraint FirstSegmentAngleConstraint
        {
            get
            {
                AcDbMLeaderStyle.SegmentAngleType result;
                result = Module1.adon(this.GetImpObj());
                GC.KeepAlive(this);
                return (AngleConstraint) result;
            }
            [Category("Work Flow")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adoo(this.GetImpObj(), (AcDbMLeaderStyle.SegmentAngleType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This property is independent of the first-segment constraint: it uses a separate reader
        /// and writer, so setting one does not go through the other's functions.
        /// </summary>
        public unsafe AngleConstraint SecondSegmentAngleConstraint
        {
            get
            {
                AcDbMLeaderStyle.SegmentAngleType result;
                result = Module1.adol(this.GetImpObj());
                GC.KeepAlive(this);
                return (AngleConstraint) result;
            }
            [Category("Work Flow")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adom(this.GetImpObj(), (AcDbMLeaderStyle.SegmentAngleType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// LeaderLineType converts between the managed LeaderType and the native LeaderType by
        /// value, using adoj to read and adok to write.
        /// </summary>
        public unsafe LeaderType LeaderLineType
        {
            get
            {
                AcDbMLeaderStyle.LeaderType result;
                result = Module1.adoj(this.GetImpObj());
                GC.KeepAlive(this);
                return (LeaderType) result;
            }
            [Category("Leader")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adok(this.GetImpObj(), (AcDbMLeaderStyle.LeaderType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// LeaderLineColor declares only a setter. The native color behind the Color object is
        /// passed to adoi by pointer, not by value.
        /// </summary>
        public unsafe Color LeaderLineColor
        {
            [Category("Leader")]
            set
            {
                AcDbMLeaderStyle* pThis;
                ErrorStatus result;
                pThis = this.GetImpObj();
                AcCmColor* pAcCmClr;
                // The Color object's own GetImpObj supplies the native color pointer that adoi
                // receives.
                pAcCmClr = value.GetImpObj();
                result = (ErrorStatus) Module1.adoi(pThis, pAcCmClr);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// LeaderLineWeight casts between the managed LineWeight and the native AcDb.LineWeight.
        /// Its reader is adod and its writer is adoe.
        /// </summary>
        public unsafe LineWeight LeaderLineWeight
        {
            get
            {
                AcDb.LineWeight result;
                result = Module1.adod(this.GetImpObj());
                GC.KeepAlive(this);
                return (LineWeight) result;
            }
            [Category("Leader")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adoe(this.GetImpObj(), (AcDb.LineWeight) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Boolean properties such as EnableLanding marshal their value as a single byte, both on
        /// return from the getter and as the setter's parameter, through the U1 attributes.
        /// </summary>
        public unsafe bool EnableLanding
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.adob(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Leader")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adoc(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// LandingGap passes the double through unchanged. The managed side makes no check on zero
        /// or negative gaps; the only feedback is the status from adoa.
        /// </summary>
        public unsafe double LandingGap
        {
            get
            {
                double result;
                result = Module1.adnz(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Leader")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adoa(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// EnableDogleg uses the same one-byte boolean marshalling as EnableLanding, with adnx to
        /// read and adny to write.
        /// </summary>
        public unsafe bool EnableDogleg
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.adnx(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Leader")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adny(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DoglegLength is a plain double read through adnv and written through adnw. Validation is
        /// seen here only through the returned status.
        /// </summary>
        public unsafe double DoglegLength
        {
            get
            {
                double result;
                result = Module1.adnv(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Leader")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adnw(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ArrowSize passes its double straight to adns on write and returns what adnr gives on
        /// read.
        /// </summary>
        public unsafe double ArrowSize
        {
            get
            {
                double result;
                result = Module1.adnr(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Arrow symbol")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adns(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// DefaultMText is read through adnp and written through adnq, with the MText passed by its
        /// native pointer.
        /// </summary>
        public unsafe MText DefaultMText
        {
            get
            {
                MText result;
                // Each read wraps the pointer from adnp in a new MText with autoDelete set to
                // true. Two reads therefore yield two distinct MText wrapper instances.
                result = new MText((IntPtr) Module1.adnp(this.GetImpObj()), autoDelete: true);
                GC.KeepAlive(this);
                return result;
            }
            [Category("Mtext")]
            set
            {
                AcDbMLeaderStyle* pThis;
                ErrorStatus result;
                pThis = this.GetImpObj();
                AcDbMText* pObj;
                // The setter hands adnq the native pointer of the given MText, taken through that
                // object's own GetImpObj.
                pObj = value.GetImpObj();
                result = (ErrorStatus) Module1.adnq(pThis, pObj);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This property calls adnl and adnm without a leader direction. The two methods below call
        /// overloads of the same functions that add a LeaderDirectionType argument.
        /// </summary>
        public unsafe TextAttachmentType TextAttachmentType
        {
            get
            {
                AcDbMLeaderStyle.TextAttachmentType result;
                result = Module1.adnl(this.GetImpObj());
                GC.KeepAlive(this);
                return (TextAttachmentType) result;
            }
            [Category("Mtext")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adnm(this.GetImpObj(), (AcDbMLeaderStyle.TextAttachmentType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SetTextAttachmentType casts both enums to their native counterparts by value and calls
        /// the three-argument adnm. Error handling matches the property setters.
        /// </summary>
        public unsafe void SetTextAttachmentType(
            TextAttachmentType textAttachmentType,
            LeaderDirectionType leaderDirection)
        {
            ErrorStatus result;
            result = (ErrorStatus) Module1.adnm(this.GetImpObj(), (AcDbMLeaderStyle.TextAttachmentType) textAttachmentType, (AcDbMLeaderStyle.LeaderDirectionType) leaderDirection);
            if (result != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int) result);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// GetTextAttachmentType passes the cast direction to the two-argument adnl. Unlike the
        /// setters, it checks no status, because the reader returns the enum directly.
        /// </summary>
        public unsafe TextAttachmentType GetTextAttachmentType(
          LeaderDirectionType leaderDirection)
        {
            AcDbMLeaderStyle.TextAttachmentType result;
            result = Module1.adnl(this.GetImpObj(), (AcDbMLeaderStyle.LeaderDirectionType) leaderDirection);
            GC.KeepAlive(this);
            return (TextAttachmentType) result;
        }

        /// <summary>
        /// TextAngleType maps the managed enum to the native TextAngleType by value, using adnj to
        /// read and adnk to write.
        /// </summary>
        public unsafe TextAngleType TextAngleType
        {
            get
            {
                AcDbMLeaderStyle.TextAngleType result;
                result = Module1.adnj(this.GetImpObj());
                GC.KeepAlive(this);
                return (TextAngleType) result;
            }
            [Category("Mtext")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adnk(this.GetImpObj(), (AcDbMLeaderStyle.TextAngleType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TextAlignmentType is read through adnh and written through adni, with the same numeric
        /// enum cast in each direction.
        /// </summary>
        public unsafe TextAlignmentType TextAlignmentType
        {
            get
            {
                AcDbMLeaderStyle.TextAlignmentType result;
                result = Module1.adnh(this.GetImpObj());
                GC.KeepAlive(this);
                return (TextAlignmentType) result;
            }
            [Category("Mtext")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adni(this.GetImpObj(), (AcDbMLeaderStyle.TextAlignmentType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TextAlignAlwaysLeft is a one-byte marshalled boolean read through adnf and written
        /// through adng.
        /// </summary>
        public unsafe bool TextAlignAlwaysLeft
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.adnf(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Mtext")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adng(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TextColor declares only a setter. Like LeaderLineColor, it sends the native pointer of
        /// the given Color to its writer, adne.
        /// </summary>
        public unsafe Color TextColor
        {
            [Category("Mtext")]
            set
            {
                AcDbMLeaderStyle* pThis;
                ErrorStatus result;
                pThis = this.GetImpObj();
                AcCmColor* pAcCmClr;
                pAcCmClr = value.GetImpObj();
                result = (ErrorStatus) Module1.adne(pThis, pAcCmClr);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TextHeight passes its double through unchanged. Any rejection of a value shows up only
        /// as a nonzero status from adnc.
        /// </summary>
        public unsafe double TextHeight
        {
            get
            {
                double result;
                result = Module1.adnb(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Mtext")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adnc(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// EnableFrameText is read through admz and written through adna, with single-byte boolean
        /// marshalling.
        /// </summary>
        public unsafe bool EnableFrameText
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.admz(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Mtext")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adna(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// BlockColor declares only a setter. It passes the native pointer of the given Color to
        /// admw.
        /// </summary>
        public unsafe Color BlockColor
        {
            [Category("Block")]
            set
            {
                AcDbMLeaderStyle* pThis;
                ErrorStatus result;
                pThis = this.GetImpObj();
                AcCmColor* pAcCmClr;
                pAcCmClr = value.GetImpObj();
                result = (ErrorStatus) Module1.admw(pThis, pAcCmClr);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// EnableBlockScale uses admn and admo. EnableBlockRotation below is a separate flag with
        /// its own pair of functions.
        /// </summary>
        public unsafe bool EnableBlockScale
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.admn(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Block")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.admo(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// BlockRotation is a double passed unchanged to adms and read back from admr.
        /// </summary>
        public unsafe double BlockRotation
        {
            get
            {
                double result;
                result = Module1.admr(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Block")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adms(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// EnableBlockRotation is read through adml and written through admm. Its value is
        /// marshalled as one byte.
        /// </summary>
        public unsafe bool EnableBlockRotation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.adml(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Block")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.admm(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// BlockConnectionType casts between the managed and native BlockConnectionType by value,
        /// using admp and admq.
        /// </summary>
        public unsafe BlockConnectionType BlockConnectionType
        {
            get
            {
                AcDbMLeaderStyle.BlockConnectionType result;
                result = Module1.admp(this.GetImpObj());
                GC.KeepAlive(this);
                return (BlockConnectionType) result;
            }
            [Category("Block")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.admq(this.GetImpObj(), (AcDbMLeaderStyle.BlockConnectionType) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike most setters here, the setters of Scale and BreakSize carry no Category
        /// attribute. Otherwise they follow the same forward-and-check pattern.
        /// </summary>
        public unsafe double Scale
        {
            get
            {
                double result;
                result = Module1.admj(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.admk(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// BreakSize is a double read through admh and written through admi. No range check is made
        /// before the native call.
        /// </summary>
        public unsafe double BreakSize
        {
            get
            {
                double result;
                result = Module1.admh(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.admi(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// OverwritePropChanged returns the one-byte boolean from admg as is. It has no ErrorStatus
        /// to check because the native call returns the flag directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OverwritePropChanged()
        {
            bool result;
            result = Module1.admg(this.GetImpObj());
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// TextAttachmentDirection is read through admd and written through adme, with a numeric
        /// enum cast each way.
        /// </summary>
        public unsafe TextAttachmentDirection TextAttachmentDirection
        {
            get
            {
                AcDbMLeaderStyle.TextAttachmentDirection result;
                result = Module1.admd(this.GetImpObj());
                GC.KeepAlive(this);
                return (TextAttachmentDirection) result;
            }
            [Category("Content")]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.adme(this.GetImpObj(), (AcDbMLeaderStyle.TextAttachmentDirection) value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ExtendLeaderToText is a one-byte marshalled boolean read through admb and written
        /// through admc, and it uses the same status check as every other setter.
        /// </summary>
        public unsafe bool ExtendLeaderToText
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result;
                result = Module1.admb(this.GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [Category("Leader")]
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus result;
                result = (ErrorStatus) Module1.admc(this.GetImpObj(), value);
                if (result != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int) result);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion
    }
}
