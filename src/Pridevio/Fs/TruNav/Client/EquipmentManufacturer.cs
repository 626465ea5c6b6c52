namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// Makers of equipment that the drivers find; EquipmentManufacturerConverter gives their
    /// display text.
    /// </summary>
    public enum EquipmentManufacturer
    {
        Unknown,
        Acti,
        ArecontVision,
        Axis,
        Baxall,
        Bosch,
        Dynacolor,
        Everfocus,
        Ge,
        Hikvision,
        Ifs,
        Infinova,
        Interlogix,
        IqInvision,
        Jvc,
        Lenel,
        Lumenera,
        Mobotix,
        Onvif,
        Panasonic,
        Planet,
        Psia,
        Samsung,
        Sony,
        Toshiba,
        Vivotek,
        UltraSync
    }
}
