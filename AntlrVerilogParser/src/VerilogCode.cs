/*
 * Holds an ordered list of Verilog file paths and a running line total across them, rejecting any
 * addition that would push the total past 1000. Adding counts the file's lines before accepting
 * it, and deleting subtracts a fresh count. Readers return one file's text by index or by name, or
 * all files joined. A name lookup passes its target to the IsStr predicate through the shared
 * _searchedname field.
 */
using System.Collections.Generic;

namespace AntlrVerilogParser
{
    public class VerilogCode
    {
        private List<string> _filenames;
        private int _lines;
        private string _searchedname;

        public List<string> GetFilesNames()
        {
            return _filenames;
        }
        
        public VerilogCode()
        {
            _filenames = new List<string>();
            _searchedname = "";
            _lines = 0;
        }

        public void AddVerilogFile(string file)
        {
            for (int i = 0; i < _filenames.Count; i++)
            {
                if (_filenames[i] == file)
                    return;
            }
            // A rejected file leaves the running total as it was.
            int lines = CountLines(file);
            // With 990 lines already held, an 11-line file makes 1001 and throws, while a 10-line
            // file reaches exactly 1000 and is accepted.
            if (_lines + lines > 1000) {
                throw new System.Exception("Error: Max length of file limit reached!");
            }
            _lines += lines;
            _filenames.Insert(_filenames.Count, file);
        }

        public bool DeleteVerilogFile(string file)
        {
            // A file is removed only while at least two are listed, so the last remaining file
            // cannot be removed here; an unlisted name also returns false.
            if (_filenames.Count > 1)
            {
                for (int i = 0; i < _filenames.Count; i++)
                {
                    if (_filenames[i] == file)
                    {
                        _lines -= CountLines(file);
                        _filenames.RemoveAt(i);
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        public string GetVerilogFileName(int index)
        {
            return _filenames[index];
        }

        public string GetVerilogCode(int index)
        {
            return System.IO.File.ReadAllText(_filenames[index]);
        }

        public string GetVerilogCode(string filename)
        {
            // IsStr reads this field, so it must be set before FindIndex runs; an unlisted name
            // makes FindIndex return -1 and the indexer throw ArgumentOutOfRangeException.
            _searchedname = filename;
            return System.IO.File.ReadAllText(_filenames[_filenames.FindIndex(IsStr)]);
        }

        bool IsStr(string value)
        {
            if (value == _searchedname)
                return true;

            return false;
        }

        public string GetVerilogCode()
        {
            string content = "";
            foreach (string item in _filenames)
            {
                // Every file gets a leading newline, so a non-empty result starts with one; an
                // empty list gives "".
                content += '\n' + System.IO.File.ReadAllText(item);
            }

            return content;
        }

        int CountLines(string file)
        {
            // Starts at 1 and adds one per '\n': an empty file counts 1, a\nb counts 2 and a\nb\n
            // counts 3.
            int count = 1;
            char[] buf = new char[1024 * 32];
            int read;
            using (var reader = new System.IO.StreamReader(file))
            {
                while ((read = reader.Read(buf, 0, buf.Length)) > 0)
                    for (int i = 0; i < read; ++i)
                        if (buf[i] == '\n')
                            ++count;
            }
            return count;
        }
    }
}
