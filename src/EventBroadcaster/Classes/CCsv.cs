/*
 * Reads and writes the CSV files that keep accounts, connections and profiles. Each file has a
 * header row of the record's property names.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using CsvHelper;

namespace EventBroadcaster.Classes
{
    class CCsv
    {
        public class CConnections
        {
            public string First { get; set; }
            public string Last { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Title { get; set; }
            public string Location { get; set; }
            public string Company { get; set; }
            public string Position { get; set; }
            public string Url { get; set; }
            public string Account { get; set; }
        }

        public class CLinkedinUser
        {
            public string Username { get; set; }
            public string Information { get; set; }
            public string Image { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string Age { get; set; }
            public string Linkedin { get; set; }
        }

        /// <summary>
        /// Reads connections from a CSV file, as the import does.
        /// </summary>
        public List<CConnections> ReadCsv(string path)
        {
            return ReadCsv<CConnections>(path);
        }

        /// <summary>
        /// Reads every row of the file; a missing file throws.
        /// </summary>
        public List<T> ReadCsv<T>(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            using (CsvReader csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                return csv.GetRecords<T>().ToList();
            }
        }

        /// <summary>
        /// Adds one row at the end of the file, with the header first when the file is new.
        /// </summary>
        public void AppendCsv<T>(T item, string path)
        {
            WriteCsv(new List<T> { item }, path, true);
        }

        /// <summary>
        /// Writes the file anew with the header and the rows.
        /// </summary>
        public void SaveCsv<T>(List<T> list, string path)
        {
            WriteCsv(list, path, false);
        }

        private void WriteCsv<T>(List<T> list, string path, bool append)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            bool header = !append || !File.Exists(path) || new FileInfo(path).Length == 0;
            using (StreamWriter writer = new StreamWriter(path, append))
            using (CsvWriter csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                if (header)
                {
                    csv.WriteHeader<T>();
                    csv.NextRecord();
                }
                foreach (T item in list)
                {
                    csv.WriteRecord(item);
                    csv.NextRecord();
                }
            }
        }
    }
}
