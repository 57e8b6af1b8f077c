/*
 * Holds every persisted settings section as one XML-serializable object with root element
 * Settings, and each public property becomes a child element named after it. Every property starts
 * with a default instance, so a new object is fully populated. XmlSerializer keeps those
 * initializer values for elements missing from a file, so sections absent from the file come back
 * non-null.
 */
namespace ProXL.SettingsData
{
    using ProXL.Modules.Backup;
    using ProXL.Modules.ColorMap;
    using ProXL.Modules.CrossSelection;
    using ProXL.Modules.DaData;
    using ProXL.Modules.SearchPanel;
    using ProXL.Modules.SplitIntoSheets;
    using ProXL.Modules.TableNormalize;
    using ProXL.Modules.TableTrasform;
    using System;
    using System.Xml.Serialization;

    [Serializable, XmlRoot("Settings")]
    public class Settings
    {
        public ColorMapSettings ColorMap { get; set; } = new ColorMapSettings();

        public CrossSelectionSettings CrossSelection { get; set; } = new CrossSelectionSettings();

        public string TranslateApiKey { get; set; } = string.Empty;

        public BackupSettings Backup { get; set; } = new BackupSettings();

        public TableTransformSettings TableTransform { get; set; } = new TableTransformSettings();

        public TableNormalizeSettings TableNormalize { get; set; } = new TableNormalizeSettings();

        public SplitIntoSheetsSettings SplitIntoSheets { get; set; } = new SplitIntoSheetsSettings();

        public INNSettings FormINN { get; set; } = new INNSettings();

        public SearchPanelSettings SearchPanel { get; set; } = new SearchPanelSettings();
    }
}
