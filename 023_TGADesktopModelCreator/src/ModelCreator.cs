/*
 * Builds a Revit family for a catalogue model and loads its one type into the given project
 * document, or reuses a loaded family whose name equals the generated id. getFamily drives the
 * whole path. It opens a family document from the first usable template and imports up to three
 * DWG files as detail representations, whose detail-level visibility getVisibility sets. It then
 * orients them by category, adds shared parameters and creates one connector per AnschlussEntity
 * through createAnschluss. Afterwards extendConnectorConnection draws lines from outlying
 * connectors to the coarse geometry, connectors 1 and 2 may be linked, and the family is saved to
 * the temp folder and loaded under the type "Standard". Most stages run in their own
 * LinTransaction on the family document, and a Cleaner collects the family document and saved
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using pelriVio.UtilsMirror.General.Logging;
using pelriVio.UtilsMirror.Revit;
using pelriVio.UtilsMirror.Revit.DataStorage;
using pelriVio.UtilsMirror.Revit.ResourceHandling;
using pelriVio.UtilsMirror.Revit.TransactionHandling;
using TGA_ObjektTransfer.Helfer;
using TGA_ObjektTransfer;
using Autodesk.Revit.DB.Events;
using Document = Autodesk.Revit.DB.Document;

namespace TGADesktop.ModelCreator
{
    /// <summary>
    /// Apart from the UIApplication it keeps no state between calls, so each getFamily call works
    /// on its own freshly created family document.
    /// </summary>
    internal class ModelCreator
    {
        /// <summary>
        /// Type name created in every new family, looked for when reusing an already loaded family,
        /// and passed to LoadFamilySymbol; all three uses read this constant, so they stay in step.
        /// </summary>
        private const string DEFAULT_TYPE_NAME = "Standard";
        public ModelCreator(UIApplication uiApp)
        {
            this.uiApp = uiApp;
        }

        /// <summary>
        /// Used for template loading, the creation factory, the shared parameter manager and the
        /// active document that receives the loaded family.
        /// </summary>
        private UIApplication uiApp { get; set; }

        /// <summary>
        /// Returns the loaded FamilySymbol. It returns null when no template can be opened, no DWG
        /// import succeeds, the first transaction throws, or every load attempt yields no symbol.
        /// bGeometryLowDetailOnly skips the detailed DWG and also enters the id, so low-detail and
        /// full variants become separate families.
        /// </summary>
        public FamilySymbol getFamily(ModelEntity model, Autodesk.Revit.DB.Document uiDoc, bool bGeometryLowDetailOnly = false)
        {
            // Everything registered with lCleaner is handled when this using block ends, on every
            // return path that follows the registration.
            using (Cleaner lCleaner = new Cleaner())
            {
                string sFamilyName = model.hstName;
                string sArtikelnummer = model.artikelnummer;
                string sLangtext = model.langtext;
                string sDwgPath = model.fullDwgPath;
                string sDwgPathEinfach = model.fullDwgPathEinfach;
                string sDwgPathAnschluss = model.fullDwgPathSymbol;
                string sArtikelnummerAccessories = model.artikelnummernAccessories;
                string sDwgFileName = Path.GetFileName(sDwgPath);
                string sDwgEinfachFileName = Path.GetFileName(sDwgPathEinfach);
                string sDwgAnschlussFileName = Path.GetFileName(sDwgPathAnschluss);

                // The id combines the identifying texts, the three DWG file names without their
                // folders, the geometry hash and the low-detail flag, so a change in any of them
                // yields a different family. The same id is the family name searched for below and
                // the base of the temp file name later.
                string sId = LinFamilyId.createId 
                    (
                        sFamilyName, 
                        sArtikelnummer, 
                        model.kurztextOneLineDashSeparated, 
                        sArtikelnummerAccessories, 
                        sDwgFileName, 
                        sDwgEinfachFileName, 
                        sDwgAnschlussFileName, 
                        model.geometryHash, 
                        bGeometryLowDetailOnly
                    );

                // Ist die gesuchte Revit Familie bereit im Projekt vorhanden? Dann direkt verwenden
                if (!string.IsNullOrEmpty(sFamilyName))
                {
                    // Reuse is only tried when hstName is set; a family named exactly like the id
                    // is returned through its "Standard" type, and if none has that type the
                    // method goes on to build a new family.
                    List<Element> listOfFamilies = new FilteredElementCollector(uiDoc).OfClass(typeof(Family)).Where(element => element.Name == sId).ToList();
                    foreach (Element element in listOfFamilies)
                    {
                        Family family = element as Family;
                        IList<ElementId> listeFamilySymbolIds = family.GetFamilySymbolIds();
                        foreach (ElementId idFamilySymbol in listeFamilySymbolIds)
                        {
                            // The symbol name is compared with DEFAULT_TYPE_NAME, the same name
                            // that NewType gives every family built by this method.
                            FamilySymbol familySymbol = uiDoc.GetElement(idFamilySymbol) as FamilySymbol;
                            if (familySymbol.Name == DEFAULT_TYPE_NAME)
                            {
                                return familySymbol;
                            }
                        }
                    }
                }


                Autodesk.Revit.DB.Document familyDocument = null;

                // Tries eight template prefixes from most to least specific and keeps the first
                // document that opens: productType joined by "###" with each of the five
                // tecInsName fields, productType alone, the prefix for the model's category, and
                // finally the mechanical equipment prefix. For example productType "X" with
                // tecInsNameAw "Y" asks first for prefix "X###Y".
                for (int iPreferredTemplate = 0; iPreferredTemplate < 8; iPreferredTemplate++)
                {
                    string sTemplateFilePrefix = "";
                    switch (iPreferredTemplate)
                    {
                        case 0:
                            sTemplateFilePrefix = model.productType + "###" + model.tecInsNameAw;
                            break;
                        case 1:
                            sTemplateFilePrefix = model.productType + "###" + model.tecInsNameGs;
                            break;
                        case 2:
                            sTemplateFilePrefix = model.productType + "###" + model.tecInsNameHz;
                            break;
                        case 3:
                            sTemplateFilePrefix = model.productType + "###" + model.tecInsNameLu;
                            break;
                        case 4:
                            sTemplateFilePrefix = model.productType + "###" + model.tecInsNameTw;
                            break;
                        case 5:
                            sTemplateFilePrefix = model.productType;
                            break;
                        case 6:
                            sTemplateFilePrefix = getTemplateFilePrefixByRevitFamilyCategory(model.revitFamilyCategory);
                            break;
                        case 7:
                            sTemplateFilePrefix = getTemplateFilePrefixByRevitFamilyCategory(ModelEntity.RevitFamilyCategories.MECHANICAL_EQUIPMENT);
                            break;
                    }

                    // If productType and the chosen tecInsName field are both empty, the joined
                    // text is exactly "###" and is skipped like an empty prefix; categories
                    // without a template mapping give "" and are skipped as well.
                    if (!string.IsNullOrEmpty(sTemplateFilePrefix) && sTemplateFilePrefix != "###")
                    {
                        if (!string.IsNullOrEmpty(sTemplateFilePrefix))
                        {
                            familyDocument = FamilyTemplateLoader.createFamilyDocumentViaTemplateFromSupportFolder(sTemplateFilePrefix, uiApp);
                        }

                        if (familyDocument != null)
                        {
                            break;
                        }
                    }
                }


                // Only when all eight prefixes fail is the user asked to pick a template.
                if (familyDocument == null)
                {
                    familyDocument = FamilyTemplateLoader.createFamilyDocumentViaTemplateFromUserSelection(uiApp);
                }
                
                // Nothing has been created yet at this point, so returning null leaves no family
                // document behind.
                if (familyDocument == null)
                {
                    return null;
                }

                

                // From here on the family document is owned by the Cleaner, so the early returns
                // below need no extra handling for it.
                lCleaner.addRevitDocument(familyDocument);

                // A missing reference plan view is only logged; the imports and geometry options
                // below then receive a null view.
                View defaultView = getView(familyDocument);
                if (defaultView == null)
                {
                    Logger.getByEnum(Logger.ELogFile.eCommon).log("ERROR: getView() failed getting the reference plane. No plane with name \"Referenzebene\", \"Ref.-Ebene\" or \"Ref. Level\" found");
                }


                // Both factories are taken here because they are needed after the first
                // transaction as well, when the connectors are built.
                Autodesk.Revit.Creation.FamilyItemFactory familyItemFactory = familyDocument.FamilyCreate;
                Autodesk.Revit.Creation.Application appFactory = uiApp.Application.Create;

                // Declared outside the transaction so that extendConnectorConnection can use the
                // coarse import and its visibility after the commit.
                ImportInstance modelSymbol = null;
                FamilyElementVisibility visibilitySymbolObject = null;

                // First stage: imports, visibility, orientation and parameters. Any exception
                // inside the try shows a message and returns null before commit is reached.
                using (LinTransaction t = TransactionManager.getTransaction(familyDocument, "Create Model", true))
                {
                    try
                    {
                        ElementId idModelHighLevel = null;
                        ElementId idModelMediumLevel = null;
                        ElementId idModelLoLevel = null;

                        // The detailed DWG is skipped for low-detail families; every import that
                        // fails leaves its id null instead of throwing, so the three steps never
                        // stop each other.
                        if (!bGeometryLowDetailOnly)
                        {
                            tryToImport(out idModelHighLevel, sDwgPath, familyDocument, defaultView);
                        }
                        tryToImport(out idModelMediumLevel, sDwgPathEinfach, familyDocument, defaultView);
                        tryToImport(out idModelLoLevel, sDwgPathAnschluss, familyDocument, defaultView);

                        // One visibility object per representation; getVisibility fills in only
                        // those whose import succeeded.
                        FamilyElementVisibility visibilityFineObject = new FamilyElementVisibility(FamilyElementVisibilityType.Model);
                        FamilyElementVisibility visibilityMediumObject = new FamilyElementVisibility(FamilyElementVisibilityType.Model);
                        FamilyElementVisibility visibilityCoarseObject = new FamilyElementVisibility(FamilyElementVisibilityType.Model);

                        // getVisibility returns false only when no import succeeded at all, so a
                        // family is never built without geometry.
                        if (!getVisibility(idModelHighLevel, idModelMediumLevel, idModelLoLevel, ref visibilityFineObject, ref visibilityMediumObject, ref visibilityCoarseObject))
                        {
                            return null;
                        }

                        Autodesk.Revit.DB.ImportInstance modelHighLevel = null;
                        Autodesk.Revit.DB.ImportInstance modelMediumLevel = null;
                        Autodesk.Revit.DB.ImportInstance modelLoLevel = null;

                        // Ids are turned back into ImportInstance elements; a failed import stays
                        // null and is skipped by every null-conditional call below.
                        if (idModelHighLevel != null)
                        {
                            modelHighLevel = familyDocument.GetElement(idModelHighLevel) as Autodesk.Revit.DB.ImportInstance;
                        }

                        if (idModelMediumLevel != null)
                        {
                            modelMediumLevel = familyDocument.GetElement(idModelMediumLevel) as Autodesk.Revit.DB.ImportInstance;
                        }

                        if (idModelLoLevel != null)
                        {
                            modelLoLevel = familyDocument.GetElement(idModelLoLevel) as Autodesk.Revit.DB.ImportInstance;
                        }

                        // Each representation gets its own detail-level visibility, so Coarse,
                        // Medium and Fine can show different imports.
                        modelHighLevel?.SetVisibility(visibilityFineObject);
                        modelMediumLevel?.SetVisibility(visibilityMediumObject);
                        modelLoLevel?.SetVisibility(visibilityCoarseObject);

                        // The pins are cleared before the rotations below and in the Klappe case
                        // move these instances.
                        if (modelHighLevel != null)
                        {
                            modelHighLevel.Pinned = false;
                        }
                        if (modelMediumLevel != null)
                        {
                            modelMediumLevel.Pinned = false;
                        }
                        if (modelLoLevel != null)
                        {
                            modelLoLevel.Pinned = false;
                        }

                        // The coarse import and its visibility are remembered for the connection
                        // lines; if the connection DWG was missing both stay null or unused and
                        // extendConnectorConnection draws nothing.
                        visibilitySymbolObject = visibilityCoarseObject;
                        modelSymbol = modelLoLevel;

                        // Face-based back families are turned -90 degrees about the global X axis
                        // and then +90 degrees about Z, both through the origin. By the right-hand
                        // rule a point at (0,1,0) goes to (0,0,-1) and then stays, while (1,0,0)
                        // stays and then goes to (0,1,0). createAnschluss applies the same two
                        // turns to its extrusion.
                        if (model.revitFamilyCategory == ModelEntity.RevitFamilyCategories.MECHANICAL_EQUIPMENT_FACE_BASED_FACESIDE_BACK)
                        {
                            modelHighLevel?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisX), -Math.PI / 2.0);
                            modelMediumLevel?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisX), -Math.PI / 2.0);
                            modelLoLevel?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisX), -Math.PI / 2.0);
                            modelHighLevel?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisZ), Math.PI / 2.0);
                            modelMediumLevel?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisZ), Math.PI / 2.0);
                            modelLoLevel?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisZ), Math.PI / 2.0);
                        }

                        

                        // Only a Klappe with exactly one connector is reoriented, because the
                        // whole geometry is aligned to that single connector.
                        if (model.revitFamilyCategory == ModelEntity.RevitFamilyCategories.DUCT_ACCESSORY_KLAPPE 
                            && model.anschluesse.Count == 1)
                        {
                            // The connector normal is the cross product of its stored X and Y
                            // axes, the same construction used for connectors in createAnschluss
                            // and extendConnectorConnection.
                            XYZ normalVector = model.anschluesse[0].xAchse.CrossProduct(model.anschluesse[0].yAchse);

                            // Builds the transform that turns the connector normal onto -Z; all
                            // three imports are then rotated with it.
                            Transform cstDesired = Transformations.fromVectorToVector
                                (
                                    normalVector,
                                    new XYZ(0, 0, -1)
                                );

                            // Rotate to Klappenrichtung
                            if (modelHighLevel != null)
                            {
                                Transformations.rotate(modelHighLevel, cstDesired, familyDocument, true);
                            }
                            if (modelMediumLevel != null)
                            {
                                Transformations.rotate(modelMediumLevel, cstDesired, familyDocument, true);
                            }
                            if (modelLoLevel != null)
                            {
                                Transformations.rotate(modelLoLevel, cstDesired, familyDocument, true);
                            }

                            // Rotate Y to direct flange towards x?
                            BoundingBoxXYZ boundingClp = (modelHighLevel ?? modelMediumLevel ?? modelLoLevel).get_Geometry(new Options()).GetBoundingBox();
                            // Footprint of the first existing import after the first rotation. If
                            // it is deeper in Y than wide in X, for example 0.5 by 1.2, the
                            // imports are turned another -90 degrees about Z so the longer side
                            // lies along X; otherwise angleFlangeX stays the identity and the
                            // rotation calls change nothing.
                            XYZ size = boundingClp.Max - boundingClp.Min;
                            Transform angleFlangeX = Transform.Identity;
                            if (size.Y > size.X)
                            {
                                angleFlangeX = Transform.CreateRotation(new XYZ(0, 0, 1), -Math.PI / 2.0);
                            }
                            if (modelHighLevel != null)
                            {
                                Transformations.rotate(modelHighLevel, angleFlangeX, familyDocument, true);
                            }
                            if (modelMediumLevel != null)
                            {
                                Transformations.rotate(modelMediumLevel, angleFlangeX, familyDocument, true);
                            }
                            if (modelLoLevel != null)
                            {
                                Transformations.rotate(modelLoLevel, angleFlangeX, familyDocument, true);
                            }

                            // The product applies cstDesired first and angleFlangeX second,
                            // matching the order in which the imports were rotated.
                            Transform cstFinal = angleFlangeX * cstDesired;

                            // The stored connector data is moved with the geometry so that
                            // createAnschluss and extendConnectorConnection later see the rotated
                            // origin and axes. OfVector applies only the basis part of the
                            // transform, so origin and axes are turned about the origin and not
                            // shifted.
                            model.anschluesse[0].ursprung = cstFinal.OfVector(model.anschluesse[0].ursprung);
                            model.anschluesse[0].xAchse = cstFinal.OfVector(model.anschluesse[0].xAchse);
                            model.anschluesse[0].yAchse = cstFinal.OfVector(model.anschluesse[0].yAchse);
                        }

                        


                        // ---------------------------------
                        // Shared parameters setzen
                        // ---------------------------------
                        DTDrawModelRevit.addSharedParameterInternalDefinitions(uiApp, familyDocument, model);
                        // Parameters described by the model's pro node are written only when that
                        // node exists; the internal definitions above are added in every case.
                        if (model.sharedParametersProNode != null)
                        {
                            SharedParametersManager.getInstance(uiApp).writeInternalDefinitionsViaProNode
                                (
                                    model.sharedParametersProNode,
                                    familyDocument,
                                    false,
                                    null
                                );
                        }
                    }
                    catch (Exception)
                    {

                        // Any failure in the stage above is reported with article number and short
                        // text, and the method gives up with null.
                        MessageBox.Show
                            (
                                string.Format
                                    (
                                        "Dwg import failed for art.no. \"{0}\"  with short description \"{1}\"",
                                        sArtikelnummer,
                                        model.kurztextOneLineDashSeparated
                                    ), 
                                "Contoso - Error", 
                                MessageBoxButton.OK
                            );

                        return null;
                    }

                    // The single type created here is the one looked up by DEFAULT_TYPE_NAME both
                    // when reusing and when loading.
                    FamilyManager familyManager = familyDocument.FamilyManager;
                    familyManager.NewType(DEFAULT_TYPE_NAME);

                    // Built-in parameter ids given as raw values; get_Parameter looks each one up
                    // in the family manager.
                    const BuiltInParameter ArtikelnummerParameter = (BuiltInParameter)(-1010108);
                    const BuiltInParameter KurztextParameter = (BuiltInParameter)(-1010109);

                    FamilyParameter artikelNummerParameter = familyManager.get_Parameter(ArtikelnummerParameter);
                    FamilyParameter kurztextParameter = familyManager.get_Parameter(KurztextParameter);

                    // hstName goes into ArtikelnummerParameter and the article number into
                    // KurztextParameter; an empty value leaves the parameter untouched.
                    if (!string.IsNullOrEmpty(sFamilyName))
                    {
                        familyManager.Set(artikelNummerParameter, sFamilyName);
                    }

                    if (!string.IsNullOrEmpty(sArtikelnummer))
                    {
                        familyManager.Set(kurztextParameter, sArtikelnummer);
                    }

                    // Luftdurchlass: Luftrichtung auf "Zuluft und Abluft" stellen und alle Parts erstellen
                    if (model.revitFamilyCategory == ModelEntity.RevitFamilyCategories.AIR_TERMINAL)
                    {
                        // A built-in parameter of the owner family, given as a raw id; when the
                        // template has it, it is set to 1 and the calculation point is moved.
                        Parameter paramAirAndPartsCombination = familyDocument.OwnerFamily.get_Parameter((BuiltInParameter)(-1114399));
                        if (paramAirAndPartsCombination != null)
                        {
                            paramAirAndPartsCombination.Set(1);

                            // Only the first SpatialElementCalculationPoint in the family is used;
                            // it is placed one internal length unit below the origin.
                            SpatialElementCalculationPoint partCompositionCaptureFlagParameter = new FilteredElementCollector(familyDocument)
                                .OfClass(typeof(SpatialElementCalculationPoint))
                                .Cast<SpatialElementCalculationPoint>()
                                .ToList()
                                .FirstOrDefault();

                            if (partCompositionCaptureFlagParameter != null)
                            {
                                partCompositionCaptureFlagParameter.Position = new XYZ(0, 0, -1);
                            }
                        }
                    }
                    // The handler is attached only around this commit, so LostAcisObjectsOnImport
                    // warnings raised by the DWG imports are deleted here, and it is detached
                    // right after so later transactions keep their warnings.
                    ModelCreatorApp.uiControlledApp.ControlledApplication.FailuresProcessing += handleWarningEvents;
                    t.commit(false);
                    ModelCreatorApp.uiControlledApp.ControlledApplication.FailuresProcessing -= handleWarningEvents;
                }

                // Accumulators for the connector loop: iErrorCounter counts connectors that could
                // not be created, and the pairs ending in 0 and 1 keep the connectors whose point
                // number is 1 and 2 for the normal comparison and linking below.
                int iErrorCounter = 0;
                XYZ normalVector0 = null;
                XYZ normalVector1 = null;
                XYZ connectorOrigin0 = null;
                XYZ connectorOrigin1 = null;
                ConnectorElement connector0 = null;
                ConnectorElement connector1 = null;
                int iConnectorCount = 0;
                foreach (AnschlussEntity curAnschluss in model.anschluesse)
                {
                    XYZ normalVector = null;
                    XYZ connectorOrigin = null;
                    int iConnectorId = 0;

                    // Each call runs in its own transaction. The last argument is true only for a
                    // single-connector model, which enables the supply/exhaust settings for air
                    // terminals.
                    ConnectorElement curConnector = createAnschluss
                        (
                            curAnschluss, 
                            familyDocument, 
                            familyItemFactory, 
                            appFactory, 
                            ref iErrorCounter,
                            ref normalVector,
                            ref connectorOrigin,
                            ref iConnectorId,
                            model,
                            model.anschluesse.Count == 1
                        );

                    // Connectors with point numbers other than 1 and 2 are only counted; if two
                    // connectors share number 1 or 2 the later one replaces the earlier.
                    if (iConnectorId == 1)
                    {
                        normalVector0 = normalVector;
                        connectorOrigin0 = connectorOrigin;
                        connector0 = curConnector;
                    }

                    if (iConnectorId == 2)
                    {
                        normalVector1 = normalVector;
                        connectorOrigin1 = connectorOrigin;
                        connector1 = curConnector;
                    }

                    if (curConnector != null)
                    {
                        iConnectorCount++;
                    }
                }

                // ---------------------------------
                // Extend Connections
                // ---------------------------------

                using (LinTransaction t2 = TransactionManager.getTransaction(familyDocument, "Extend connector connections", true))
                {
                    // Second stage: connection lines need the connectors' final positions, so this
                    // runs after the connector loop and after the Klappe rotation has updated the
                    // stored connector data.
                    extendConnectorConnection
                        (
                            familyDocument, 
                            model, 
                            modelSymbol,
                            visibilitySymbolObject
                        );
                    t2.commit(false);
                }

                // Decides from connectors 1 and 2 whether their normals face opposite ways; the
                // result drives both the parameter below and the linking of the two connectors.
                bool bBothNormalsOpposite = Utils.areNormalsOpposite(connectorOrigin0, normalVector0, connectorOrigin1, normalVector1);
                if (bBothNormalsOpposite)
                {
                    // When the normals are opposite, a built-in parameter of the owner family is
                    // set to 4 in its own transaction.
                    using (LinTransaction t = TransactionManager.getTransaction(familyDocument, "Set Family PartType", true))
                    {
                        FamilyManager familyManger = familyDocument.FamilyManager;

                        // ---------------------------------
                        // Bauteiltyp
                        // ---------------------------------
                        familyDocument.OwnerFamily.get_Parameter((BuiltInParameter)(-1114206)).Set(4);

                        t.commit(false);
                    }
                }

                // Read after all edits so that the category of the finished family is compared
                // below.
                ElementId familyCategoryId = familyDocument?.OwnerFamily?.FamilyCategoryId;

                // ---------------------------------
                // Verbindung der Anschluesse
                // ---------------------------------
                using (LinTransaction t = TransactionManager.getTransaction(familyDocument, "Set Family PartType", true))
                {
                    // Linking needs exactly two created connectors and both numbers 1 and 2
                    // present; one or three connectors never link.
                    if (iConnectorCount == 2 && connector0 != null && connector1 != null)
                    {
                        // Models with heating name "H_14" always get their two connectors linked,
                        // whatever the normals.
                        if (model.tecInsNameHz == "H_14")
                        {
                            connector0.SetLinkedConnectorElement(connector1);
                        }


                        // Duct and pipe accessories are linked only when their two connector
                        // normals face opposite ways.
                        if ((bBothNormalsOpposite && familyCategoryId == new ElementId(BuiltInCategory.OST_DuctAccessory)) ||
                            (bBothNormalsOpposite && familyCategoryId == new ElementId(BuiltInCategory.OST_PipeAccessory)))
                        {
                            connector0.SetLinkedConnectorElement(connector1);
                        }
                    }

                    t.commit(false);
                }


                // One summary warning reports how many connectors failed, instead of one message
                // per connector.
                if (iErrorCounter > 0)
                {
                    MessageBox.Show(string.Format("{0} Anschlüsse konnten nicht erstellt werden.", iErrorCounter.ToString()), "Contoso - Warnung", MessageBoxButton.OK);
                }

                string sFilenameWithPath = "";
                FamilySymbol familySymbol = null;

                // Lade ohne Artikelnummer maximal 5mal, sonst einmal.
                // Beginnt mit der Familien-Id als Dateiname.
                // Bei Fehler wird ein "#" an den Dateinamen angehaengt.
                int iLoadLoopCount = 0;
                // Without an article number up to five attempts are made with a growing suffix,
                // for example sId, sId#, sId##, sId###, sId####; with an article number there is a
                // single attempt.
                int iLoadLoopMaxCount = string.IsNullOrEmpty(sArtikelnummer) ? 5 : 1;
                string sUniqueFilename = sId;
                while (familySymbol == null && iLoadLoopCount < iLoadLoopMaxCount)
                {
                    if (iLoadLoopCount > 0)
                    {
                        sUniqueFilename += "#";
                    }
                    iLoadLoopCount++;

                    SaveAsOptions saveAsOptions = new SaveAsOptions();
                    saveAsOptions.OverwriteExistingFile = true;
                    // The .rfa file goes to the user's temp folder under the current unique name,
                    // and an existing file of that name is overwritten.
                    sFilenameWithPath = System.IO.Path.Combine(Path.GetTempPath(), sUniqueFilename + ".rfa");

                    // SaveAs rebinds the family document to the new path, which is why PathName is
                    // read back as the file actually written.
                    familyDocument.SaveAs(sFilenameWithPath, saveAsOptions);

                    sFilenameWithPath = familyDocument.PathName;

                    // Each saved file is registered with the Cleaner, including those from failed
                    // attempts.
                    lCleaner.addFile(sFilenameWithPath);

                    // Loading changes the project, so it runs in a transaction on the active
                    // document; it is committed only when a "Standard" symbol came back.
                    using (LinTransaction t3 = TransactionManager.getTransaction(uiApp.ActiveUIDocument.Document, "Modell laden", true))
                    {
                        uiDoc.LoadFamilySymbol(sFilenameWithPath, DEFAULT_TYPE_NAME, out familySymbol);
                        if (familySymbol != null)
                        {
                            t3.commit(false);
                        }
                    }
                }
                // Null here means every load attempt failed.
                return familySymbol;
            }

            
        }

        /// <summary>
        /// Draws one straight model curve between two points in the family document with the given
        /// detail-level visibility. The sketch plane contains both points because its normal is
        /// perpendicular to the segment and its origin is point1.
        /// </summary>
        private void createModelLine
        (
            Autodesk.Revit.DB.Document familyDocument, 
            XYZ point1, 
            XYZ point2,
            FamilyElementVisibility visibility
        )
        {
            Autodesk.Revit.Creation.FamilyItemFactory familyItemFactory = familyDocument.FamilyCreate;
            // Segments shorter than the tolerance are skipped, since a bound line and a normal
            // direction cannot be built from them.
            if (point2.IsAlmostEqualTo(point1, 0.00001))
            {
                return;
            }

            XYZ normalVector = (point2 - point1).Normalize();

            // The plane normal is the segment direction crossed with Z, unless the segment is
            // almost vertical (|X|+|Y| no more than 0.001), where that cross product would vanish
            // and Y is used. For direction (1,0,0) the normal is (0,-1,0); for (0,0,1) it is
            // (-1,0,0).
            var basis = Math.Abs(normalVector.X) + Math.Abs(normalVector.Y) > 0.001 ?
                XYZ.BasisZ :
                XYZ.BasisY;

            Plane plane = Plane.CreateByNormalAndOrigin(normalVector.CrossProduct(basis).Normalize(), point1);
            SketchPlane sketchPlane = SketchPlane.Create(familyDocument, plane);
            Line modelLine = Line.CreateBound(point1, point2);
            ModelCurve modelCurve = familyItemFactory.NewModelCurve(modelLine, sketchPlane);
            // Uses the visibility of the coarse import, so the lines appear at the same detail
            // levels as that geometry.
            modelCurve.SetVisibility(visibility);
        }



        /// <summary>
        /// For each connector that lies outside the coarse import's bounding box, draws a line from
        /// the connector back along its normal to the box face it crosses, so that connector and
        /// geometry appear joined. The +X, -X, +Y and -Y sides are checked in that order, and the
        /// first side that draws a line ends the work for that connector. If a side has too small a
        /// normal component, the next side is tried.
        /// </summary>
        private void extendConnectorConnection
            (
                Autodesk.Revit.DB.Document familyDocument,
                ModelEntity model,
                Autodesk.Revit.DB.ImportInstance symbolInstance,
                FamilyElementVisibility visibility
            )
        {
            // Both guards return without drawing; a null symbol occurs when the connection DWG was
            // not imported.
            if (familyDocument == null)
            {
                return;
            }

            if (symbolInstance == null)
            {
                return;
            }

            Autodesk.Revit.Creation.Application appFactory = uiApp.Application.Create;

            View viewPlanFloor = getView(familyDocument);
            // The box is taken for the reference plan view found by getView.
            BoundingBoxXYZ modelBox = symbolInstance.get_BoundingBox(viewPlanFloor);
            
            XYZ modelCenter = (modelBox.Max + modelBox.Min) * 0.5;

            // If the normal vector's x or y components vanish, no line is generated since no point on any given plane will ever connect. Raise limit to be inclusive in float comparisons
            double floatEps = 0.001;

            // A connector must lie more than offset beyond a face to count as outside, and the
            // crossing point may overshoot the face by the same margin.
            double offset = 0.01;
            // Fastening connectors get no line.
            foreach (AnschlussEntity curAnschluss in model.anschluesse)
            {
                if (curAnschluss.rohrKanalElektro != AnschlussEntity.ERohrKanalElektro.eBefestigung)
                {
                    // The stored origin is passed through Utils.MMtoFT for every coordinate so
                    // that it can be compared with the bounding box.
                    XYZ connector = new XYZ(Utils.MMtoFT(curAnschluss.ursprung.X), Utils.MMtoFT(curAnschluss.ursprung.Y), Utils.MMtoFT(curAnschluss.ursprung.Z));

                    // Example: connector at (2, 0.5, 0), box Max.X 1 and normal (1,0,0). xDistance
                    // is 1, the crossing lies at Y 0.5 and Z 0, and the line runs from (1, 0.5, 0)
                    // to the connector.
                    if (connector.X > modelBox.Max.X + offset)
                    {
                        // Built from the stored axes and normalized, so only the direction of the
                        // normal matters here.
                        XYZ normalVector = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse).Normalize();

                        // No normal line will ever intersect this plane
                        if (Math.Abs(normalVector.X) > floatEps)
                        {
                            // The absolute value makes the distance along the normal positive
                            // whichever way the normal points along X.
                            var xDistance = Math.Abs(
                                (connector.X - modelBox.Max.X) // Calculate rise/run and make the intersection line
                                    / normalVector.X          // parallel to the normal
                            );

                            // Moves back from the connector along the normal by the same parameter
                            // to find where the line meets the plane X = Max.X.
                            var intersectionYCoord = connector.Y - normalVector.Y * xDistance;

                            // Intersection does not lie within plane
                            if (intersectionYCoord > modelBox.Max.Y + offset || intersectionYCoord < modelBox.Min.Y - offset)
                                continue;

                            // The end point lies on the face plane; only Y is checked against the
                            // box, Z is not.
                            XYZ lineEnd = appFactory.NewXYZ(
                                modelBox.Max.X,                      // X coordinate will always be the same after calculation
                                intersectionYCoord,
                                connector.Z - normalVector.Z * xDistance
                            );

                            createModelLine(familyDocument, lineEnd, connector, visibility);
                            // A drawn line ends the work for this connector, so no second line is
                            // drawn for another side.
                            continue;
                        }
                    }

                    // Mirror of the +X case for connectors beyond the Min.X face, measuring the
                    // distance to Min.X.
                    if (connector.X < modelBox.Min.X - offset)
                    {

                        // Same normal as in the +X case; a normal with almost no X component falls
                        // through to the Y checks.
                        XYZ normalVector = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse).Normalize();

                        // No normal line will ever intersect this plane
                        if (Math.Abs(normalVector.X) > floatEps)
                        {
                            var xDistance = Math.Abs(
                                (connector.X - modelBox.Min.X) // Calculate rise/run and make the intersection line
                                    / normalVector.X          // parallel to the normal
                            );

                            var intersectionYCoord = connector.Y - normalVector.Y * xDistance;

                            // Intersection does not lie within plane
                            if (intersectionYCoord > modelBox.Max.Y + offset || intersectionYCoord < modelBox.Min.Y - offset)
                                continue;

                            XYZ lineEnd = appFactory.NewXYZ(
                                modelBox.Min.X,                      // X coordinate will always be the same after calculation
                                intersectionYCoord,
                                connector.Z - normalVector.Z * xDistance
                            );

                            createModelLine(familyDocument, lineEnd, connector, visibility);
                            continue;
                        }
                    }

                    // Same projection onto the Max.Y face, reached when the X checks did not draw
                    // a line; only the crossing X is checked against the box.
                    if (connector.Y > modelBox.Max.Y + offset)
                    {
                        XYZ normalVector = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse).Normalize();
                        if (Math.Abs(normalVector.Y) > floatEps)
                        {
                            var yDistance = Math.Abs((connector.Y - modelBox.Max.Y) / normalVector.Y);
                            var intersectionXCoord = connector.X - normalVector.X * yDistance;

                            // Intersection does not lie within plane
                            if (intersectionXCoord > modelBox.Max.X + offset || intersectionXCoord < modelBox.Min.X - offset)
                                continue;

                            XYZ lineEnd = appFactory.NewXYZ(
                                    intersectionXCoord,
                                    modelBox.Max.Y,                      // Y coordinate will always be the same after calculation
                                    connector.Z - normalVector.Z * yDistance
                                );

                            createModelLine(familyDocument, lineEnd, connector, visibility);
                            continue;
                        }
                    }

                    // Mirror of the +Y case for connectors beyond the Min.Y face.
                    if (connector.Y < modelBox.Min.Y - offset)
                    {
                        XYZ normalVector = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse).Normalize();
                        if (Math.Abs(normalVector.Y) > floatEps)
                        {
                            var yDistance = Math.Abs((connector.Y - modelBox.Min.Y) / normalVector.Y);
                            var intersectionXCoord = connector.X - normalVector.X * yDistance;

                            // Intersection does not lie within plane
                            if (intersectionXCoord > modelBox.Max.X + offset || intersectionXCoord < modelBox.Min.X - offset)
                                continue;

                            XYZ lineEnd = appFactory.NewXYZ(
                                    intersectionXCoord,
                                    modelBox.Min.Y,                      // Y coordinate will always be the same after calculation
                                    connector.Z - normalVector.Z * yDistance
                                );

                            createModelLine(familyDocument, lineEnd, connector, visibility);
                            continue;
                        }
                    }

                    // The Z faces are tried last and one excludes the other. Both crossing X and Y
                    // must lie within the box margins before the line is drawn.
                    if (connector.Z > modelBox.Max.Z + offset)
                    {
                        XYZ normalVector = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse).Normalize();
                        if (Math.Abs(normalVector.Z) > floatEps)
                        {
                            var zDistance = Math.Abs((connector.Z - modelBox.Max.Z) / normalVector.Z);
                            var intersectionXCoord = connector.X - normalVector.X * zDistance;

                            // Intersection does not lie within plane
                            if (intersectionXCoord > modelBox.Max.X + offset || intersectionXCoord < modelBox.Min.X - offset)
                                continue;

                            var intersectionYCoord = connector.Y - normalVector.Y * zDistance;

                            // Intersection does not lie within plane
                            if (intersectionYCoord > modelBox.Max.Y + offset || intersectionYCoord < modelBox.Min.Y - offset)
                                continue;

                            XYZ lineEnd = appFactory.NewXYZ(
                                    intersectionXCoord,
                                    intersectionYCoord,
                                    modelBox.Max.Z                      // Z coordinate will always be the same after calculation
                                );

                            createModelLine(familyDocument, lineEnd, connector, visibility);
                        }
                    }
                    else if (connector.Z < modelBox.Min.Z - offset)
                    {
                        XYZ normalVector = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse).Normalize();
                        if (Math.Abs(normalVector.Z) > floatEps)
                        {
                            var zDistance = Math.Abs((connector.Z - modelBox.Min.Z) / normalVector.Z);
                            var intersectionXCoord = connector.X - normalVector.X * zDistance;

                            // Intersection does not lie within plane
                            if (intersectionXCoord > modelBox.Max.X + offset || intersectionXCoord < modelBox.Min.X - offset)
                                continue;

                            var intersectionYCoord = connector.Y - normalVector.Y * zDistance;

                            // Intersection does not lie within plane
                            if (intersectionYCoord > modelBox.Max.Y + offset || intersectionYCoord < modelBox.Min.Y - offset)
                                continue;

                            XYZ lineEnd = appFactory.NewXYZ(
                                    intersectionXCoord,
                                    intersectionYCoord,
                                    modelBox.Min.Z                      // Z coordinate will always be the same after calculation
                                );

                            createModelLine(familyDocument, lineEnd, connector, visibility);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a family document from the first listed template file that exists in the
        /// application's family template folder; returns null when none exists.
        /// </summary>
        private Autodesk.Revit.DB.Document createFamilyDocumentViaTemplateFromRevitDir(List<string> mechanicalTemplates)
        {
            Autodesk.Revit.DB.Document familyDocument = null;
            string sFamilyTemplatePath = uiApp.Application.FamilyTemplatePath;
            foreach (string curTemplateFileName in mechanicalTemplates)
            {
                string sTemplateFile = Path.Combine(sFamilyTemplatePath, curTemplateFileName);
                if (System.IO.File.Exists(sTemplateFile))
                {
                    familyDocument = uiApp.Application.NewFamilyDocument(sTemplateFile);
                    break;
                }
            }

            return familyDocument;
        }

        /// <summary>
        /// Returns the first non-template floor plan whose name is one of three reference level
        /// names, or null when the family template has none of them.
        /// </summary>
        private View getView(Autodesk.Revit.DB.Document familyDocument)
        {
            View curView = null;
            var allElements = new List<Element>();
            var collector = new FilteredElementCollector(familyDocument);
            allElements.AddRange(collector.OfClass(typeof(View)).ToElements());
            foreach (View doc in allElements)
            {
                if (!doc.IsTemplate && doc.ViewType == ViewType.FloorPlan && (doc.Name == "Ref. Level" || doc.Name == "Referenzebene" || doc.Name == "Ref.-Ebene"))
                {
                    curView = doc;
                    break;
                }
            }
            return curView;
        }

        /// <summary>
        /// Failure handler attached around the first commit in getFamily. It deletes only
        /// LostAcisObjectsOnImport warnings and leaves every other failure message in place.
        /// </summary>
        private void handleWarningEvents(object sender, FailuresProcessingEventArgs e)
        {
            FailuresAccessor failuresAccessor = e.GetFailuresAccessor();
            IList<FailureMessageAccessor> listFailureMessages = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor curFailureMessageAccessor in listFailureMessages)
            {
                if (curFailureMessageAccessor.GetFailureDefinitionId() == BuiltInFailures.ImportFailures.LostAcisObjectsOnImport)
                {
                    failuresAccessor.DeleteWarning(curFailureMessageAccessor);
                }
            }
        }

        /// <summary>
        /// Creates one connector in its own transaction. A 1 mm radius disc extruded 1 mm is built
        /// in the connector's plane, and the connector is placed on the cap face that points along
        /// the connector normal. It is then rotated until its axes match the stored ones. Normal,
        /// origin and point number are handed back through the ref parameters; null is returned
        /// when no connector could be created.
        /// </summary>
        private ConnectorElement createAnschluss
        (
            AnschlussEntity curAnschluss,
            Document familyDocument,
            Autodesk.Revit.Creation.FamilyItemFactory factory,
            Autodesk.Revit.Creation.Application app,
            ref int iErrorCounter,
            ref XYZ normalVector,
            ref XYZ connectorOrigin,
            ref int iConnectorId,
            ModelEntity model,
            bool bOnlyConnector
        )
        {
            ConnectorElement anschluss = null;
            using (LinTransaction t = TransactionManager.getTransaction(familyDocument, "Anschluss einfuegen", true))
            {
                // Origin and axes are passed through Utils.MMtoFT; the axes are normalized right
                // after, so only their direction is kept.
                XYZ connectorOriginMM = new XYZ(Utils.MMtoFT(curAnschluss.ursprung.X), Utils.MMtoFT(curAnschluss.ursprung.Y), Utils.MMtoFT(curAnschluss.ursprung.Z));
                XYZ connectorX = new XYZ(Utils.MMtoFT(curAnschluss.xAchse.X), Utils.MMtoFT(curAnschluss.xAchse.Y), Utils.MMtoFT(curAnschluss.xAchse.Z));
                XYZ connectorY = new XYZ(Utils.MMtoFT(curAnschluss.yAchse.X), Utils.MMtoFT(curAnschluss.yAchse.Y), Utils.MMtoFT(curAnschluss.yAchse.Z));
                // The normal is taken before normalization; its direction is the same either way.
                XYZ connectorZ = connectorX.CrossProduct(connectorY);

                connectorX = connectorX.Normalize();
                connectorY = connectorY.Normalize();
                connectorZ = connectorZ.Normalize();

                // The plane uses the connector's X and Y axes, so its normal matches connectorZ.
                Plane connectorPlane = Plane.CreateByOriginAndBasis(connectorOriginMM, connectorX, connectorY);
                SketchPlane connectorSketch = SketchPlane.Create(familyDocument, connectorPlane);
                // A full circle of 1 mm radius gives a small solid whose cap faces serve only as
                // host references for the connector.
                Arc connectorCurve = Arc.Create(connectorPlane, Utils.MMtoFT(1), 0, 2 * Math.PI);

                CurveArray connectorCurveArray = app.NewCurveArray();
                connectorCurveArray.Append(connectorCurve);

                CurveArrArray connectorCurveArrArray = app.NewCurveArrArray();
                connectorCurveArrArray.Append(connectorCurveArray);

                Extrusion extrusion = factory.NewExtrusion(true, connectorCurveArrArray, connectorSketch, Utils.MMtoFT(1));

                // Face-based back families get the same two turns as the imported geometry, so the
                // connectors end up in the same frame as the rotated imports.
                if (model.revitFamilyCategory == ModelEntity.RevitFamilyCategories.MECHANICAL_EQUIPMENT_FACE_BASED_FACESIDE_BACK)
                {
                    extrusion?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisX), -Math.PI / 2.0);
                    extrusion?.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisZ), Math.PI / 2.0);
                }

                // References must be computed, otherwise the chosen face has no Reference to host
                // the connector.
                Autodesk.Revit.DB.Options opt = familyDocument.Application.Create.NewGeometryOptions();
                opt.View = getView(familyDocument);
                opt.ComputeReferences = true;

                PlanarFace sideFace = null;
                GeometryElement geomElem = extrusion.get_Geometry(opt);
                foreach (GeometryObject geomObj in geomElem)
                {
                    Solid geomSolid = geomObj as Solid;
                    if (geomSolid == null) continue;

                    FaceArray faceArray = geomSolid.Faces;
                    {
                        foreach (Face face in faceArray)
                        {
                            if (face is PlanarFace)
                            {
                                PlanarFace planarFace = face as PlanarFace;
                                // The side of the disc is not planar, so only the two caps are
                                // checked. The cap with normal along connectorZ (angle 0) is taken
                                // and the opposite cap (angle pi) is not.
                                if (planarFace.FaceNormal.AngleTo(connectorZ) <= Math.PI / 2.0)
                                {
                                    sideFace = planarFace;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (sideFace != null)
                {
                    // A failed connector counts as an error unless it is a fastening; either way
                    // this connector yields null.
                    anschluss = AnschlussFactory.createAnschluss(curAnschluss, familyDocument, sideFace.Reference);

                    if (anschluss == null)
                    {
                        if (curAnschluss.rohrKanalElektro != AnschlussEntity.ERohrKanalElektro.eBefestigung)
                        {
                            iErrorCounter++;
                        }
                        return null;
                    }

                    // The connector's actual frame is compared with the wanted frame built from
                    // the stored axes.
                    Transform cstConnector = anschluss.CoordinateSystem;

                    Transform cstAttempt = Transform.Identity;

                    cstAttempt.BasisX = curAnschluss.xAchse;
                    cstAttempt.BasisY = curAnschluss.yAchse;
                    cstAttempt.BasisZ = curAnschluss.xAchse.CrossProduct(curAnschluss.yAchse);

                    cstAttempt.BasisX = cstAttempt.BasisX.Normalize();
                    cstAttempt.BasisY = cstAttempt.BasisY.Normalize();
                    cstAttempt.BasisZ = cstAttempt.BasisZ.Normalize();


                    // Both frames are reduced to absolute rotation angles about X, Y and Z, and
                    // the differences are applied as turns about the global axes through the
                    // origin.
                    Transformations.Rotation rotationDesired = Transformations.getAbsoluteRotation(cstAttempt);
                    Transformations.Rotation rotationCurrent = Transformations.getAbsoluteRotation(cstConnector);

                    Transformations.Rotation rotationDiff = new Transformations.Rotation();
                    rotationDiff.rotationOverXAxis = rotationDesired.rotationOverXAxis - rotationCurrent.rotationOverXAxis;
                    rotationDiff.rotationOverYAxis = rotationDesired.rotationOverYAxis - rotationCurrent.rotationOverYAxis;
                    rotationDiff.rotationOverZAxis = rotationDesired.rotationOverZAxis - rotationCurrent.rotationOverZAxis;


                    // Axes with no angle difference are skipped, so a connector already in the
                    // wanted frame is not moved.
                    if (rotationDiff.rotationOverXAxis != 0)
                    {
                        anschluss.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisX), rotationDiff.rotationOverXAxis);
                    }
                    if (rotationDiff.rotationOverYAxis != 0)
                    {
                        anschluss.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisY), rotationDiff.rotationOverYAxis);
                    }
                    if (rotationDiff.rotationOverZAxis != 0)
                    {
                        anschluss.Location.Rotate(Line.CreateBound(XYZ.Zero, XYZ.BasisZ), rotationDiff.rotationOverZAxis);
                    }

                    XYZ zFinal = anschluss.CoordinateSystem.BasisZ.Normalize();

                    // -------------------------------------
                    // Zuluft und Abluft fuer den Luftdurchlass
                    // einstellen
                    // -------------------------------------
                    if (model.revitFamilyCategory == ModelEntity.RevitFamilyCategories.AIR_TERMINAL && bOnlyConnector)
                    {
                        // Parameters given as raw built-in ids. sZuluftAbluft "zuluft" sets them
                        // to 1, "abluft" to 2, and any other value to 0; the template flag is set
                        // to 1 in every case.
                        Parameter paramImageIdentities = anschluss.get_Parameter((BuiltInParameter)(-1133408));
                        Parameter paramZuluftAbluft = anschluss.get_Parameter((BuiltInParameter)(-1140219));
                        Parameter paramToImportSystemTypeFromTemplate = anschluss.get_Parameter((BuiltInParameter)(-1140221));

                        paramToImportSystemTypeFromTemplate.Set(1);
                        if (model.sZuluftAbluft == "zuluft")
                        {
                            paramImageIdentities?.Set(1);
                            paramZuluftAbluft?.Set(1);
                        }
                        else if (model.sZuluftAbluft == "abluft")
                        {
                            paramImageIdentities?.Set(2);
                            paramZuluftAbluft?.Set(2);
                        }
                        else
                        {
                            paramImageIdentities?.Set(0);
                            paramZuluftAbluft?.Set(0);
                        }
                    }

                    // Committed only on this success path; the early null return and a missing
                    // face never reach this commit.
                    t.commit(false);
                }
                else
                {
                    // No suitable cap face was found, which counts as an error whatever the
                    // connector type.
                    iErrorCounter++;
                }

                // These outputs feed the normal comparison in getFamily; the point number decides
                // whether this connector is tracked as 1, as 2, or only counted.
                normalVector = sideFace.FaceNormal;
                connectorOrigin = connectorOriginMM;
                iConnectorId = curAnschluss.switchPunktNummer;
            }
            return anschluss;
        }

        /// <summary>
        /// Decides which import appears at which detail level. Each single import is shown at all
        /// levels. With all three, the fine one shows only in Fine, the medium one only in Medium
        /// and the coarse one only in Coarse. Returns false only when there is no import.
        /// </summary>
        private bool getVisibility
            (
                ElementId elementIdHighLevel,
                ElementId elementIdMediumLevel,
                ElementId elementIdLowLevel,
                ref FamilyElementVisibility visibilityFineObject,
                ref FamilyElementVisibility visibilityMediumObject,
                ref FamilyElementVisibility visibilityCoarseObject
            )
        {
            // Em stands for the high, Eb for the medium and Ev for the low import; each flag is
            // true when that import succeeded.
            bool bIsEm = elementIdHighLevel != null;
            bool bIsEb = elementIdMediumLevel != null;
            bool bIsEv = elementIdLowLevel != null;

            // The defaults are true, so an import that is the only one present is shown at every
            // detail level.
            bool bEm_EmIsInEm = true;
            bool bEm_EmIsInEb = true;
            bool bEm_EmIsInEv = true;

            bool bEb_EbIsInEm = true;
            bool bEb_EbIsInEb = true;
            bool bEb_EbIsInEv = true;

            bool bEv_EvIsInEm = true;
            bool bEv_EvIsInEb = true;
            bool bEv_EvIsInEv = true;

            if (!bIsEm && !bIsEb && !bIsEv)
            {
                return false;
            }

            // Only the coarse import exists: it stays visible at all levels.
            if (!bIsEm && !bIsEb && bIsEv)
            {
                bEv_EvIsInEm = true;
                bEv_EvIsInEb = true;
                bEv_EvIsInEv = true;
            }
            else if (!bIsEm && bIsEb && !bIsEv)
            {
                // Only the medium import exists: it stays visible at all levels; the coarse flags
                // are set but never applied because that import is absent.
                bEb_EbIsInEm = true;
                bEb_EbIsInEb = true;
                bEb_EbIsInEv = true;

                bEv_EvIsInEm = false;
                bEv_EvIsInEb = false;
                bEv_EvIsInEv = false;
            }
            else if (!bIsEm && bIsEb && bIsEv)
            {
                // Medium and coarse: the coarse import fills Coarse and the medium import covers
                // Medium and Fine.
                bEb_EbIsInEm = false;
                bEb_EbIsInEb = true;
                bEb_EbIsInEv = true;

                bEv_EvIsInEm = true;
                bEv_EvIsInEb = false;
                bEv_EvIsInEv = false;
            }
            else if (bIsEm && !bIsEb && !bIsEv)
            {
                // Only the high import exists: visible at all levels.
                bEm_EmIsInEm = true;
                bEm_EmIsInEb = true;
                bEm_EmIsInEv = true;

            }
            else if (bIsEm && !bIsEb && bIsEv)
            {
                // High and coarse: the high import shows only in Fine and the coarse import covers
                // Coarse and Medium.
                bEm_EmIsInEm = false;
                bEm_EmIsInEb = false;
                bEm_EmIsInEv = true;

                bEv_EvIsInEm = true;
                bEv_EvIsInEb = true;
                bEv_EvIsInEv = false;
            }
            else if (bIsEm && bIsEb && !bIsEv)
            {
                // High and medium: the high import shows only in Fine and the medium import covers
                // Coarse and Medium.
                bEm_EmIsInEm = false;
                bEm_EmIsInEb = false;
                bEm_EmIsInEv = true;

                bEb_EbIsInEm = true;
                bEb_EbIsInEb = true;
                bEb_EbIsInEv = false;
            }
            else if (bIsEm && bIsEb && bIsEv)
            {
                // All three: each import shows at exactly one level.
                bEm_EmIsInEm = false;
                bEm_EmIsInEb = false;
                bEm_EmIsInEv = true;

                bEb_EbIsInEm = false;
                bEb_EbIsInEb = true;
                bEb_EbIsInEv = false;

                bEv_EvIsInEm = true;
                bEv_EvIsInEb = false;
                bEv_EvIsInEv = false;
            }

            // The suffix InEm maps to Coarse, InEb to Medium and InEv to Fine; visibility objects
            // of absent imports are left as they are.
            if (bIsEm)
            {
                visibilityFineObject.IsShownInCoarse = bEm_EmIsInEm;
                visibilityFineObject.IsShownInMedium = bEm_EmIsInEb;
                visibilityFineObject.IsShownInFine = bEm_EmIsInEv;
            }
            if (bIsEb)
            {
                visibilityMediumObject.IsShownInCoarse = bEb_EbIsInEm;
                visibilityMediumObject.IsShownInMedium = bEb_EbIsInEb;
                visibilityMediumObject.IsShownInFine = bEb_EbIsInEv;
            }
            if (bIsEv)
            {
                visibilityCoarseObject.IsShownInCoarse = bEv_EvIsInEm;
                visibilityCoarseObject.IsShownInMedium = bEv_EvIsInEb;
                visibilityCoarseObject.IsShownInFine = bEv_EvIsInEv;
            }

            return true;
        }

        /// <summary>
        /// Imports one DWG into the family document and hands back its element id, or null when the
        /// path is empty, the import reports failure or it throws, so callers only check for null.
        /// </summary>
        private void tryToImport(out ElementId elementId, string sDwgPath, Autodesk.Revit.DB.Document familyDocument, View view)
        {
            elementId = null;

            DWGImportOptions dwgImportOptions = new DWGImportOptions();
            // Placed at the origin, oriented to the given view and read in millimetres, so all
            // three representations share the same origin and scale.
            dwgImportOptions.Placement = ImportPlacement.Origin;
            dwgImportOptions.OrientToView = true;
            dwgImportOptions.Unit = ImportUnit.Millimeter;

            try
            {
                if (!string.IsNullOrEmpty(sDwgPath) && !familyDocument.Import(sDwgPath, dwgImportOptions, view, out elementId))
                {
                    elementId = null;
                }
            }
            catch (Exception)
            {
                elementId = null;
            }
        }

        /// <summary>
        /// Maps a family category to the template file prefix used by the loader. Both face-based
        /// variants share the horizontal face-based template, a category value of 0 gives the
        /// generic model template, and unmapped categories return "", which the template loop
        /// skips.
        /// </summary>
        private string getTemplateFilePrefixByRevitFamilyCategory(ModelEntity.RevitFamilyCategories revitFamilyCategory)
        {
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.AIR_TERMINAL)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eAirTerminal);
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.DUCT_ACCESSORY)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eDuctAccessory);
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.DUCT_ACCESSORY_KLAPPE)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eDuctAccessoryDkl);
            if (revitFamilyCategory == 0)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eGenericModel);
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.MECHANICAL_EQUIPMENT)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eMechanicalEquipment);
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.PLUMBING_FIXTURE)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.ePlumbingFixture);
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.MECHANICAL_EQUIPMENT_FACE_BASED_FACESIDE_BACK)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eMechanicalEquipmentFaceHorizontal);
            if (revitFamilyCategory == ModelEntity.RevitFamilyCategories.MECHANICAL_EQUIPMENT_FACE_BASED_FACESIDE_BOTTOM)
                return FamilyTemplateLoader.getFileNamePrefix(FamilyTemplateLoader.FamilyTemplate.eMechanicalEquipmentFaceHorizontal);
            return "";
        }
    }
}
