using System;
using System.IO;
using System.Xml.Serialization;
using MS.Programs.Exceptions;

namespace MS.Programs
{
    /// <summary>
    /// A program's user settings, kept as XML in the user's application-data folder. Data holds the
    /// defaults of T until Load reads the file.
    /// </summary>
    public class Settings<T> where T : new()
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(T));

        /// <summary>
        /// The file, relative to the application-data folder (or a full path).
        /// </summary>
        public string FileName { get; }

        public T Data { get; private set; } = new T();

        public Settings(string fileName)
        {
            FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fileName);
        }

        /// <summary>
        /// Reads the file; a missing file keeps the defaults. A broken file throws SettingsException.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(FileName))
            {
                return;
            }

            try
            {
                using (var stream = File.OpenRead(FileName))
                {
                    Data = (T)_serializer.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                throw new SettingsException(ex);
            }
        }

        public void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                using (var stream = File.Create(FileName))
                {
                    _serializer.Serialize(stream, Data);
                }
            }
            catch (Exception ex)
            {
                throw new SettingsException(ex);
            }
        }
    }
}
