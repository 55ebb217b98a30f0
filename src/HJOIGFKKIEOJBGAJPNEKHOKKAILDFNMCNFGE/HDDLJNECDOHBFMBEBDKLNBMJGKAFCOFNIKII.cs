namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Height of a fitting above its level (see JDPMOHAPDLJLBCMAAENCJMHPKDIEINIDMLEF).
    /// </summary>
    public interface HDDLJNECDOHBFMBEBDKLNBMJGKAFCOFNIKII
    {
        double CELHLFBJPHOGLMMKDPBILDOGIFMCJCCDNGLM(FamilyInstance familyInstance);
    }
}
