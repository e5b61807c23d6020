/*
 * Each field is a one-character icon glyph string. Controls assign one as text and render it with
 * an icon font. The string values carry no behaviour of their own, and what appears on screen
 * depends entirely on the font the consuming element sets. The fields are plain public static
 * strings, not constants or readonly, so assigning one anywhere changes the value every later
 * reader sees.
 */
namespace drateTro.BridalorControls
{
    /// <summary>
    /// Static holder, never instantiated. Refer to an icon as BridalorIconType.Gear and so on.
    /// </summary>
    public static class BridalorIconType
    {
        public static string Gear = "\uf013";
        public static string Print = "\uF02F";
        public static string Sitemap = "\uf0e8";
        public static string Plus = "\uF067";
        public static string TrashCan = "\uF2ED";
        public static string Find = "\uF002";
        public static string ChevronDown = "\uF078";
        public static string ChevronRight = "\uF054";
        public static string Ellipsis = "\uF141";
        public static string RectangleList = "\uf022";
        public static string Bell = "\uF0F3";
        public static string Calendar = "\uF133";
        public static string CircleCheck = "\uf058";
        public static string CircleXMark = "\uf057";
        public static string RotateLeft = "\uf2ea";
        public static string FilePdf = "\uf1c1";
        public static string FileExcel = "\uF1C3";
        public static string FileImport = "\uF56F";
        public static string UserPlus = "\uF234";
        public static string Users = "\uF0C0";
        public static string Receipt = "\uF543";
        public static string CalendarDays = "\uF073";
        public static string Gauge = "\uf624";
        public static string PenToSquare = "\uF044";
        public static string FileImage = "\uF1C5";
        public static string Briefcase = "\uf0b1";
        public static string UserGroup = "\uF500";
        public static string LocationDot = "\uF3C5";
        public static string MoneyCheckDollar = "\uF53D";
        public static string Clock = "\uF017";
        public static string CalendarCheck = "\uF274";
        public static string CircleInfo = "\uF05A";
        /// <summary>
        /// The plain shape glyphs (Circle through Hexagon) are grouped together.
        /// </summary>
        public static string Circle = "\uF111";
        public static string Square = "\uF0C8";
        public static string Triangle = "\uF2EC";
        public static string Diamond = "\uF219";
        public static string Star = "\uF005";
        public static string Hexagon = "\uF312";
        public static string Flag = "\uF024";
        public static string CircleUser = "\uF2BD";
        public static string Crown = "\uF521";
        public static string FileExport = "\uF56E";
        public static string UpRightAndDownLeftFromCenter = "\uF424";
        public static string Calculator = "\uF1EC";
        public static string Database = "\uF1C0";
    }
}
