namespace Gui
{
    public static class HrSetupConstants
    { 
        /// <summary>
        /// Fixed names shared across the installer; changing them moves where saved settings are
        /// looked for.
        /// </summary>
        public static string RootFolderName => "Logo";
        public static string KVKKDefaultFolderName => "KVKK";
        public static string KVKKDefaultSetingsFileName => "SetupSettings.config";

        /// <summary>
        /// The payroll (BordroPlus) work areas the payroll step lists: the number of each defined
        /// area and its text "number - name", in which the saved work area number is looked for.
        /// </summary>
        public static string BPFirmAreaSqlText => "SELECT AREANR, CAST(AREANR AS VARCHAR(3)) + ' - ' + NAME AS AREANAME FROM L_PERSONEL WHERE DEFINED = 1";
        public static string BPFirmName => "AREANAME";
        public static string BPFirmAreaNr => "AREANR";

        /// <summary>The payroll program, under the folder the user picks.</summary>
        public static string BPExeRelativePath => "BordroPlus.exe";

        /// <summary>A work area's number as the payroll tables name it (LH_001_PERSON): three digits.</summary>
        public static string GetBPTableFirmAreaName(string workArea)
        {
            return int.Parse(workArea).ToString("D3");
        }
    }
}
