namespace KODLDMEFJNHDHONLJPKBKMCFGHIJFODBDFJP
{
	public delegate void RepositoryEventHandler(object sender, PJKACFMLGBGNBNMLENGKKEHKECEEOGFFEPIO e);
}
