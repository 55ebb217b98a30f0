namespace POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB
{
    public partial class AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE : DialogWindow
    {
        public AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE()
        {
            InitializeComponent();
        }
    }
}
