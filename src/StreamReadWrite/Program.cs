/*
 * Writes the names of the C drive's top-level directories to CDriveDirs.txt in the working
 * directory, then reads that file back and prints each line.
 */
using System;
using System.IO;

namespace StreamReadWrite
{
    class Program
    {
        static void Main(string[] args)
        {
            DirectoryInfo[] cDirs = new DirectoryInfo(@"c:\").GetDirectories();

            // The writer must be disposed, which flushes and closes the file, before the reader
            // below opens it.
            using (StreamWriter outputFile = new StreamWriter("CDriveDirs.txt"))
            {
                foreach(DirectoryInfo dir in cDirs)
                    outputFile.WriteLine(dir.Name);
            }

            string text = "";
            using(StreamReader inputFile = new StreamReader("CDriveDirs.txt"))
            {
                while ((text = inputFile.ReadLine()) != null)
                {
                    Console.WriteLine(text);
                }
            }
        }
    }
}
