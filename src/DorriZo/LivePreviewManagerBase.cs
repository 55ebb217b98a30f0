/*
 * Keeps a separate Revit preview document in step with a set of model parts. OpenPreviewDocument
 * opens a file from the temp folder and finds a named 3D view. Each Update then deletes the
 * elements created in the last round and copies in any source elements from the active document
 * that were not copied before. It then lets the subclass build the new elements through
 * UpdateDocument and records their ids for the next delete. ClosePreviewDocument discards the
 * document and both id records.
 */
namespace DorriZo
{
	using Autodesk.Revit.DB;
	using Autodesk.Revit.UI;
	using Melvemex.Shared.InterfaceLayer;
	using Melvemex.MiriNor.Shared.BL.ModelSystem;
	using Melvemex.MiriNor.Shared.Revit.BL.General;
	using Melvemex.MiriNor.Shared.Revit.BL.Platform;
	using Melvemex.Shared.StabiCAD.BusinessLayer.SettingSystem;
	using System;
	using System.Collections.Generic;

	public abstract partial class LivePreviewManagerBase : ILivePreviewManager
	{
		protected UIApplication m_uiApplication = null;
		private Document m_previewDocument = null;
		private View3D m_previewView = null;

		/// <summary>
		/// Ids in the active document that have already been copied into the preview. Later copies
		/// skip them.
		/// </summary>
		private HashSet<ElementId> m_copiedElementIds = null;
		/// <summary>
		/// Ids of preview elements made by the last Update. They are deleted at the start of the
		/// next Update.
		/// </summary>
		private List<ElementId> m_createdElementIds = null;

		protected abstract void UpdateDocument(Document doc, View view, IModelPartContainer modelPartContainer);

		public LivePreviewManagerBase(UIApplication uiApplication)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_copiedElementIds = new HashSet<ElementId>();
			m_createdElementIds = new List<ElementId>();
			m_uiApplication = uiApplication;
		}

		/// <summary>
		/// Does nothing until OpenPreviewDocument has set both the document and the view. The order
		/// matters: old elements are deleted before new ones are made, and ids are recorded only
		/// after UpdateDocument. That way the next call removes exactly what this one created.
		/// </summary>
		public void Update(IModelPartContainer modelPartContainer)
		{
			if (m_previewDocument == null || m_previewView == null)
			{
				return;
			}

			DeleteCreatedElements();
			CopyElements(modelPartContainer);
			UpdateDocument(m_previewDocument, m_previewView, modelPartContainer);
			RememberCreatedElements(modelPartContainer);
		}

		public void OpenPreviewDocument()
		{
			string tempDir = BLPathSettingManager.Instance().getTempDir();
			string documentPath = System.IO.Path.Combine(tempDir, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(252036));
			if (!(new System.IO.DirectoryInfo(documentPath)).Exists)
			{
				CreatePreviewDocument(tempDir);
			}

			m_previewDocument = m_uiApplication.Application.OpenDocumentFile(documentPath);
			if (m_previewDocument != null)
			{
				FilteredElementCollector collector = new FilteredElementCollector(m_previewDocument);
				collector.OfClass(typeof(View));
				// Takes the first 3D view whose name matches the looked-up string. If none
				// matches, m_previewView stays null and Update returns early.
				foreach (View view in collector)
				{
					if (view.ViewType == ViewType.ThreeD && view.Name == CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(252056))
					{
						m_previewView = view as View3D;
						return;
					}
				}
			}
		}

		public void ClosePreviewDocument()
		{
			if (m_previewDocument != null)
			{
				// Closes without saving, so no change made by the preview reaches the template on
				// disk. The view field and the recorded ids are cleared with it.
				m_previewDocument.Close(false);
				m_previewDocument = null;
				m_previewView = null;
				m_copiedElementIds.Clear();
				m_createdElementIds.Clear();
			}
		}

		private void CreatePreviewDocument(string tempDir)
		{
		}

		/// <summary>
		/// Each part is cast directly to ModelPart. Null parts and parts without an Id are skipped,
		/// and the rest become ElementIds built from their InternalId.
		/// </summary>
		private void RememberCreatedElements(IModelPartContainer mpc)
		{
			foreach (IModelPart imp in mpc)
			{
				ModelPart mp = (ModelPart)imp;

				if (mp != null && mp.Id != null)
				{
					ElementId elementId = new ElementId(mp.Id.InternalId);
					m_createdElementIds.Add(elementId);
				}
			}
		}

		private void DeleteCreatedElements()
		{
			if (m_previewDocument == null)
			{
				return;
			}

			// Ids whose elements are already gone from the preview are dropped first, so Delete
			// gets only live elements. If anything throws, the transaction is rolled back and the
			// list is kept, so the same ids are tried again on the next Update.
			StabiTransaction t = StabiTransaction.GetTransaction(m_previewDocument);
			try
			{
				t.Start(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(252072));
				m_createdElementIds.RemoveAll(id => m_previewDocument.GetElement(id) == null);
				m_previewDocument.Delete(m_createdElementIds);
				t.Commit();
				m_createdElementIds.Clear();
			}
			catch
			{
				t.RollBack();
			}
		}

		private void CopyElements(IModelPartContainer modelPartContainer)
		{
			if (m_previewDocument == null)
			{
				return;
			}

			List<ElementId> elementIds = new List<ElementId>();
			foreach (IModelPart mpc in modelPartContainer)
			{
				ModelPart mp = (ModelPart)mpc;
				ElementId elementId = GetElementIdToCopy(mp);
				// Source elements copied in an earlier round are not copied again, because the
				// set is only cleared when the preview closes; a copied element that is later
				// deleted from the preview is not restored.
				if (!elementId.IsNullOrInvalid() && !m_copiedElementIds.Contains(elementId))
				{
					elementIds.Add(elementId);
				}
			}

			if (elementIds.Count > 0)
			{
				// Elements are copied in one transaction from the active UI document with no
				// transform, so they keep their positions. The ids are recorded only after Commit.
				// On failure nothing is recorded, and the same elements are offered again next
				// time.
				StabiTransaction t = StabiTransaction.GetTransaction(m_previewDocument);
				try
				{
					t.Start(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(252086));
					CopyPasteOptions options = new CopyPasteOptions();
					options.SetDuplicateTypeNamesHandler(new UseDestinationTypesHandler());
					ElementTransformUtils.CopyElements(m_uiApplication.ActiveUIDocument.Document, elementIds, m_previewDocument, (Transform) null, options);
					t.Commit();
					foreach (ElementId copiedId in elementIds)
					{
						m_copiedElementIds.Add(copiedId);
					}
				}
				catch
				{
					t.RollBack();
				}
			}
		}

		/// <summary>
		/// When copied types share names with types in the preview document, the preview's own
		/// types are used instead of new copies.
		/// </summary>
		private class UseDestinationTypesHandler : IDuplicateTypeNamesHandler
		{
			public DuplicateTypeAction OnDuplicateTypeNamesFound(DuplicateTypeNamesHandlerArgs args) { return DuplicateTypeAction.UseDestinationTypes; }

			public UseDestinationTypesHandler()
			{
				PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			}
		}
	}
}
