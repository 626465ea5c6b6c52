/*
 * Translates between EquipmentManufacturer values and text. GetDisplayText gives a readable name
 * for each listed member, and GetEquipmentManufacturer maps text back to a member without regard
 * to case. Every display string from the first method uppercases to a case label in the second, so
 * display text converts back to the same member. Unmatched input on either side falls to a
 * catch-all.
 */
namespace Pridevio.Fs.TruNav.Client
{
    /// <summary>
    /// Stateless; both methods are static and can be called without an instance.
    /// </summary>
    public class EquipmentManufacturerConverter
    {
        /// <summary>
        /// Display casing differs from member names in places (Psia shows as "PSIA"), so the text
        /// cannot be derived from ToString().
        /// </summary>
        public static string GetDisplayText(EquipmentManufacturer type)
        {
            switch (type)
            {
                case EquipmentManufacturer.Acti:
                    return "ACTi";
                case EquipmentManufacturer.ArecontVision:
                    return "Arecont Vision";
                case EquipmentManufacturer.Axis:
                    return "Axis";
                case EquipmentManufacturer.Bosch:
                    return "Bosch";
                case EquipmentManufacturer.Baxall:
                    return "Baxall";
                case EquipmentManufacturer.Dynacolor:
                    return "Dynacolor";
                case EquipmentManufacturer.Everfocus:
                    return "Everfocus";
                case EquipmentManufacturer.Ge:
                    return "GE";
                case EquipmentManufacturer.Hikvision:
                    return "Hikvision";
                case EquipmentManufacturer.Ifs:
                    return "IFS";
                case EquipmentManufacturer.Infinova:
                    return "Infinova";
                case EquipmentManufacturer.Interlogix:
                    return "Interlogix";
                case EquipmentManufacturer.IqInvision:
                    return "IQinVision";
                case EquipmentManufacturer.Lenel:
                    return "Lenel";
                case EquipmentManufacturer.Lumenera:
                    return "Lumenera";
                case EquipmentManufacturer.Mobotix:
                    return "Mobotix";
                case EquipmentManufacturer.Jvc:
                    return "JVC";
                case EquipmentManufacturer.Onvif:
                    return "Onvif";
                case EquipmentManufacturer.Panasonic:
                    return "Panasonic";
                case EquipmentManufacturer.Planet:
                    return "Planet";
                case EquipmentManufacturer.Psia:
                    return "PSIA";
                case EquipmentManufacturer.Samsung:
                    return "Samsung";
                case EquipmentManufacturer.Toshiba:
                    return "Toshiba";
                case EquipmentManufacturer.Sony:
                    return "Sony";
                case EquipmentManufacturer.Vivotek:
                    return "Vivotek";
                case EquipmentManufacturer.UltraSync:
                    return "UltraSync";
                // Unknown and any member without a case share "<unknown vendor>", which converts
                // back to Unknown because it matches no label.
                default:
                    return "<unknown vendor>";
            }
        }

        public static EquipmentManufacturer GetEquipmentManufacturer(string type)
        {
            // ToUpperInvariant makes matching case-insensitive and independent of culture, e.g.
            // "Onvif", "onvif" and "ONVIF" all give Onvif; a null argument throws
            // NullReferenceException before any case is tried.
            switch (type.ToUpperInvariant())
            {
                case "ACTI":
                    return EquipmentManufacturer.Acti;
                // The two-word name is accepted with or without its space, so both the
                // member-style spelling and the display text resolve to the same member.
                case "ARECONTVISION":
                    return EquipmentManufacturer.ArecontVision;
                case "ARECONT VISION":
                    return EquipmentManufacturer.ArecontVision;
                case "AXIS":
                    return EquipmentManufacturer.Axis;
                case "BAXALL":
                    return EquipmentManufacturer.Baxall;
                case "BOSCH":
                    return EquipmentManufacturer.Bosch;
                case "DYNACOLOR":
                    return EquipmentManufacturer.Dynacolor;
                case "EVERFOCUS":
                    return EquipmentManufacturer.Everfocus;
                case "GE":
                    return EquipmentManufacturer.Ge;
                case "HIKVISION":
                    return EquipmentManufacturer.Hikvision;
                case "IFS":
                    return EquipmentManufacturer.Ifs;
                case "INFINOVA":
                    return EquipmentManufacturer.Infinova;
                case "INTERLOGIX":
                    return EquipmentManufacturer.Interlogix;
                case "IQINVISION":
                    return EquipmentManufacturer.IqInvision;
                case "JVC":
                    return EquipmentManufacturer.Jvc;
                case "LENEL":
                    return EquipmentManufacturer.Lenel;
                case "LUMENERA":
                    return EquipmentManufacturer.Lumenera;
                case "MOBOTIX":
                    return EquipmentManufacturer.Mobotix;
                case "ONVIF":
                    return EquipmentManufacturer.Onvif;
                case "PANASONIC":
                    return EquipmentManufacturer.Panasonic;
                case "PLANET":
                    return EquipmentManufacturer.Planet;
                case "PSIA":
                    return EquipmentManufacturer.Psia;
                case "SAMSUNG":
                    return EquipmentManufacturer.Samsung;
                case "SONY":
                    return EquipmentManufacturer.Sony;
                case "TOSHIBA":
                    return EquipmentManufacturer.Toshiba;
                case "VIVOTEK":
                    return EquipmentManufacturer.Vivotek;
                case "ULTRASYNC":
                    return EquipmentManufacturer.UltraSync;
                // Anything else returns Unknown instead of throwing, including an empty string or
                // text with surrounding whitespace such as " PSIA", since nothing is trimmed.
                default:
                    return EquipmentManufacturer.Unknown;
            }
        }
    }
}
