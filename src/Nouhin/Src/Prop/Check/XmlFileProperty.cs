using System.Collections.Generic;

namespace Nouhin.Src.Prop.Check
{
    /// <summary>
    /// 各XMLに記載されたファイル情報と、そのXMLのメディア番号
    /// </summary>
    public class XmlFileProperty
    {
        /// <summary>REPORT.XMLの報告書ファイル名</summary>
        public string[] AryRepFileName { get; set; } = new string[0];
        /// <summary>REPORT.XMLの報告書オリジナルファイル名</summary>
        public string[] AryReportOrgFileName { get; set; } = new string[0];
        /// <summary>REPORT.XMLのメディア番号</summary>
        public int ReportXmlMedNo { get; set; } = 1;
        /// <summary>DRAWING.XMLの図面ファイル名</summary>
        public string[] AryDrwFileName { get; set; } = new string[0];
        /// <summary>DRAWING.XMLの図面情報</summary>
        public List<DrawingInfoProperty> ListDrwInfo { get; set; } = new List<DrawingInfoProperty>();
        /// <summary>DRAWING.XMLのメディア番号</summary>
        public int DrawingXmlMedNo { get; set; } = 1;
        /// <summary>BORING.XMLのファイル名</summary>
        public string[] AryBoringFileName { get; set; } = new string[0];
        /// <summary>BORING\DATAのファイル名</summary>
        public string[] AryBoringDataFileName { get; set; } = new string[0];
        /// <summary>BORING\LOGのファイル名</summary>
        public string[] AryBoringLogFileName { get; set; } = new string[0];
        /// <summary>BORING\DRAのファイル名</summary>
        public string[] AryBoringDraFileName { get; set; } = new string[0];
        /// <summary>BORING\PICのファイル名</summary>
        public string[] AryBoringPicFileName { get; set; } = new string[0];
        /// <summary>BORING\OTHRSのファイル名</summary>
        public string[] AryBoringOthrsFileName { get; set; } = new string[0];
        /// <summary>BORING\TESTのファイル名</summary>
        public List<string> ListBoringTestFileName { get; set; } = new List<string>();
        /// <summary>BORING.XMLのメディア番号</summary>
        public int BoringXmlMedNo { get; set; } = 1;
        /// <summary>SURVEY.XMLのファイル名</summary>
        public List<string> ListSurveyFileName { get; set; } = new List<string>();
        /// <summary>SURVEY.XMLのメディア番号</summary>
        public int SurveyXmlMedNo { get; set; } = 1;
    }
}
