namespace POKAONPPNAJDEMGELPPKKCNILBOHNCDBOGBB
{
    public partial class LMCEGFOKKFALJPCCKFHBJFLOOHLPJOAGCDLO : DialogWindow
    {
        public LMCEGFOKKFALJPCCKFHBJFLOOHLPJOAGCDLO()
        {
            InitializeComponent();
        }
    }
}
