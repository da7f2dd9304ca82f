/*
 * Keeps a persistent set of SHA-256 content hashes, so a file is recognised again even after it is
 * renamed or the program restarts. The constructor loads the JSON list, isHashed checks a file
 * against it, and addFile adds one hash and rewrites the whole list. Both use the in-memory set
 * under a lock on that set, so concurrent callers see consistent contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace ETUtil
{
    /// <summary>
    /// Remembers the files a monitor already handled, by the hash of their content, in
    /// Work\work.hash.&lt;tag&gt;.json beside the entry assembly.
    /// </summary>
    public class FileHashMemory
    {
        public string basedir { get; protected set; }
        public string tag { get; protected set; }
        protected HashSet<string> hashes;

        public FileHashMemory(string basedir, string tag)
        {
            this.basedir = basedir;
            this.tag = tag;
            string path = getWorkFilePath(true);
            // getWorkFilePath(true) runs first, so the file exists and holds at least "[]". A file
            // holding the JSON literal null still gives an empty set through the ??.
            hashes = JsonConvert.DeserializeObject<HashSet<string>>(File.ReadAllText(path)) ?? new HashSet<string>();
        }

        /// <summary>
        /// With create set, the Work folder and an empty list are made when missing.
        /// </summary>
        public string getWorkFilePath(bool create = true)
        {
            string workFolder = $@"{Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)}\Work";
            string path = $@"{workFolder}\work.hash.{tag}.json";
            if (create)
            {
                Directory.CreateDirectory(workFolder);
                if (!File.Exists(path))
                    File.WriteAllText(path, "[]");
            }
            return path;
        }

        public bool isHashed(FileInfo file)
        {
            lock (hashes)
            {
                return hashes.Contains(Hash(file));
            }
        }

        public void addFile(FileInfo file)
        {
            lock (hashes)
            {
                hashes.Add(Hash(file));
                File.WriteAllText(getWorkFilePath(true), JsonConvert.SerializeObject(hashes, Formatting.Indented));
            }
        }

        protected static string Hash(FileInfo file)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream stream = file.OpenRead())
            {
                // BitConverter writes the bytes as "AB-CD-…". Removing the dashes leaves 64
                // upper-case hex digits for the 32-byte digest.
                return System.BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
