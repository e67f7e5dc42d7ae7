/*
 * Exposes AutoCAD system variables as dynamic properties for data binding, where any member name
 * read or written maps to the system variable of that name in upper case. Each read records the
 * name. The SystemVariableChanged handler raises PropertyChanged only for recorded names, so
 * bindings hear about changes to variables they have read.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;

namespace Autodesk.AutoCAD.Windows.Data
{
    internal sealed class SystemVariables : DynamicObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Used only as a set of upper-cased names; the stored values are never read.
        /// </summary>
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

        public SystemVariables() 
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SystemVariableChanged += AcadApplication_SystemVariableChanged;
        }

        private void AcadApplication_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            string upperName = e.Name.ToUpper();
            if (mValues.ContainsKey(upperName))
            {
                Notify(upperName);
            }
        }
        
        /// <summary>
        /// Always reports success, so the binder accepts whatever GetSysVarSafely returns,
        /// including its null default.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            string name = binder.Name.ToUpper();

            // Remember this variable so we can alert the subscriber about changes
            mValues[name] = null;

            result = Util.GetSysVarSafely<object>(name, null);

            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            // A false result makes the dynamic binder treat the assignment as failed.
            return Util.SetSysVarSafely(binder.Name.ToUpper(), value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
