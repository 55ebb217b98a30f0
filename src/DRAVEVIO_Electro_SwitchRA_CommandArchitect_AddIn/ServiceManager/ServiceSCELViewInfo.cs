/*
 * Keeps one SCELSchematicServiceManager per open Revit document, keyed by the document title and
 * compared without regard to case. SCEL_Initialize must run first: it creates the single instance
 * that Instance returns and hooks the DocumentClosed and DocumentSavedAs events. Get creates and
 * stores a manager on the first request for a title. Each of those events drops the entries whose
 * titles no longer match an open document.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Melvemex.MiriNor.Shared.Base.BL.System;
using DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.SchematicSystem;

namespace DRAVEVIO_Electro_SwitchRA_CommandArchitect_AddIn.ServiceManager
{
    public class ServiceSCELViewInfo
    {
        /// <summary>
        /// Set only by SCEL_Initialize; Instance passes it to SS_ArgumentNotNull before returning
        /// it.
        /// </summary>
        private static ServiceSCELViewInfo _serviceSCELViewInfo;

        private List<KeyValuePair<string, SCELSchematicServiceManager>> listKvp;

        public static ServiceSCELViewInfo Instance
        {
            get
            {
                _serviceSCELViewInfo.SS_ArgumentNotNull(nameof(_serviceSCELViewInfo));
                return _serviceSCELViewInfo;
            }
        }

        private ServiceSCELViewInfo()
        {
            listKvp = new List<KeyValuePair<string, SCELSchematicServiceManager>>();
        }

        public static void SCEL_Initialize(UIControlledApplication uiControlledApplication)
        {
            _serviceSCELViewInfo = new ServiceSCELViewInfo();
            // Save As can change the title, so the old key is pruned afterwards; for example,
            // after saving A as B only B is open, and the entry under A is dropped.
            uiControlledApplication.ControlledApplication.DocumentClosed += _serviceSCELViewInfo.ServiceSCELViewInfo__DocumentClosed;
            uiControlledApplication.ControlledApplication.DocumentSavedAs += _serviceSCELViewInfo.ServiceSCELViewInfo__DocumentSavedAs;
        }

        private void ServiceSCELViewInfo__DocumentClosed(object sender, DocumentClosedEventArgs e)
        {
            UpdateInstance(sender as Application);
        }

        private void ServiceSCELViewInfo__DocumentSavedAs(object sender, DocumentSavedAsEventArgs e)
        {
            UpdateInstance(sender as Application);
        }

        private string GetIndex(Document document)
        {
            return document.Title;
        }

        /// <summary>
        /// The list is updated every time a document is closed or saved as, so that it only keeps
        /// the entries of the documents that are still open
        /// </summary>
        /// <param name="application"></param>
        private void UpdateInstance(Application application)
        {
            // If the sender is not an Application, nothing is pruned.
            if (application != null)
            {
                var listDocumentTitle = application.Documents.Cast<Document>().Select(item => GetIndex(item)).ToList();
                // Rebuilds the list instead of removing in place, keeping only keys found among
                // the open titles.
                listKvp = listKvp.Where(kvp => listDocumentTitle.Contains(kvp.Key, System.StringComparer.OrdinalIgnoreCase)).ToList();
            }
        }

        public SCELSchematicServiceManager Get(Document document)
        {
            var index = GetIndex(document);
            SCELSchematicServiceManager scElViewInfo = null;
            // Get adds only when no match exists, so at most one entry matches a title, and
            // SingleOrDefault returns it or null.
            scElViewInfo = listKvp.Where(kvp => string.Equals(kvp.Key, index, System.StringComparison.OrdinalIgnoreCase)).Select(kvp => kvp.Value).SingleOrDefault();
            if (scElViewInfo == null)
            {
                scElViewInfo = new SCELSchematicServiceManager(document);
                listKvp.Add(new KeyValuePair<string, SCELSchematicServiceManager>(index, scElViewInfo));
            }
            return scElViewInfo;
        }
    }
}
