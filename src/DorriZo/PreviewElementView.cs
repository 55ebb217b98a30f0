/*
 * Wraps a preview document and view for display. CreateUIElement builds a PreviewControl for the
 * view, or returns null if either the document or the view is null. DisposeUIElement disposes the
 * last control made.
 */
namespace DorriZo
{
	using Autodesk.Revit.DB;
	using Autodesk.Revit.UI;
	using Melvemex.Shared.StabiCAD.InterfaceLayer.LivePreview;
	using System.Windows;

	public class PreviewElementView : IElementView
	{
		private Document m_document = null;
		private View m_view = null;
		private PreviewControl m_previewControl = null;

		public PreviewElementView(Document doc, View view)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_document = doc;
			m_view = view;
		}

		public UIElement CreateUIElement()
		{
			if (m_document == null || m_view == null)
			{
				return null;
			}

			// Each call makes a new control and keeps only the latest one in the field, so only
			// that one is disposed later.
			m_previewControl = new PreviewControl(m_document, m_view.Id);
			return m_previewControl;
		}

		public void DisposeUIElement()
		{
			if (m_previewControl != null)
			{
				m_previewControl.Dispose();
			}
		}

		public void ZoomAndCenter(EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH.IPoint3D min, EKOFCBLCCMDFKBHODCIAEDGOMAMHBKALLGLH.IPoint3D max)
		{
		}
	}
}
