namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// A location of an analytics record.
    /// </summary>
    public class EcsLocation
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Z { get; set; }
    }
}
