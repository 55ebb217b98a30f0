using System.Windows.Forms;

namespace SwiRaC
{
    /// <summary>
    /// Base of the add-in's dialogs.
    /// </summary>
    public class BaseDialog : Form
    {
    }

    /// <summary>
    /// Gives a dialog the add-in's dialog style: centred on its owner, without taskbar button,
    /// minimize or maximize box.
    /// </summary>
    public static class FormStyler
    {
        public static void Apply(Form form)
        {
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowInTaskbar = false;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
        }
    }

    /// <summary>
    /// A value of a filter list.
    /// </summary>
    public class ValueItem
    {
        public object Value { get; set; }
    }

    /// <summary>
    /// The dialogs' texts: an id is a hidden-string lookup (CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP,
    /// the id as decimal text); a key hands on to the shared translator's key lookup.
    /// </summary>
    public class LanguageManager
    {
        public static LanguageManager Instance { get; } = new LanguageManager();

        public string GetText(int id)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }

        public LanguageManager GetDictionary()
        {
            return this;
        }

        public bool TryTranslate(string key, ref string text)
        {
            return CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LMGDFBPOIOEONLFCEAGEIEDFCCANCFJALPAP(key, ref text);
        }
    }
}
