using System;
using System.IO;

namespace ThermviewPro
{
    /// <summary>
    /// Writes stamped lines to log.txt beside the program.
    /// </summary>
    public class logging
    {
        /// <summary>
        /// append true adds the line to the file; false starts the file anew.
        /// </summary>
        public void WriterLine(string text, bool append)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt");
            using (StreamWriter writer = new StreamWriter(path, append))
            {
                writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text);
            }
        }
    }
}
