/*
 * Provides file helpers for a Windows Forms program. They copy a directory tree, rename a file to
 * a new extension with an optional timestamp, and set three tool folder paths under one root. They
 * also check that every path listed in a text file exists, and load a preview image from a
 * numbered subfolder. The two rename helpers share IstGleicherPfad so a file is never deleted or
 * moved onto itself. Most failures are caught and shown in message boxes instead of being
 * rethrown, so callers must read return values or error codes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace MISC
{
    public class PathAndFile
    {

        /// <summary>
        /// Copies every file at each level of the tree into destDirName under its own name,
        /// creating missing target folders first, and recurses into subfolders only when
        /// copySubDirs is true. With overwrite false, a file that already exists at the target
        /// makes CopyTo throw, and nothing here catches it.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName,
bool copySubDirs, bool overwrite)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            DirectoryInfo[] dirs = dir.GetDirectories();
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
    "Source directory does not exist or could not be found: "
    + sourceDirName);
            }

            // Create the destination directory.
            if (!Directory.Exists(destDirName))
                Directory.CreateDirectory(destDirName);


            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo fileInfo in files)
            {
                string tempPath = Path.Combine(destDirName, fileInfo.Name);
                fileInfo.CopyTo(tempPath, overwrite);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string tempPath = Path.Combine(destDirName, subdir.Name);
                    // The recursion passes the same flags down, so a subtree either is copied with
                    // all its levels or is not copied at all.
                    DirectoryCopy(subdir.FullName, tempPath, copySubDirs, overwrite);
                }
            }
        }

        /// <summary>
        /// Does the same rename as AendereDateiExtension, but returns nothing and always shows the
        /// exception text.
        /// </summary>
        public static void AendereDateiExtension_bis150218(string pathfilename , string newExtension, bool mitDatum)
        {
            string cuB = pathfilename;
            string ziel = "";
            string ordner = Path.GetDirectoryName(pathfilename);
            string fileName = "";
             fileName = Path.GetFileName(pathfilename);
            if(mitDatum)
            {
                // The ".xyz" suffix is only there to be replaced. ChangeExtension below swaps it
                // for newExtension, so "C:\data\job.nc" with ".bak" becomes
                // "C:\data\job_<timestamp>.bak".
                fileName = Path.GetFileNameWithoutExtension(fileName) + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-sss")+".xyz";
                pathfilename = Path.Combine(ordner, fileName);
            }

            ziel = Path.ChangeExtension(pathfilename, newExtension);
            try
            {
                // The existing target is deleted because File.Move throws when the destination
                // exists. Both steps are skipped when the target resolves to the source path, for
                // example when the extension is unchanged.
                if (File.Exists(ziel) && !IstGleicherPfad(ziel, cuB)) File.Delete(ziel);
                if (!IstGleicherPfad(ziel, cuB)) File.Move(cuB, ziel);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Renames the file and returns the path it now has. Without a timestamp, "C:\data\job.nc"
        /// with ".bak" yields "C:\data\job.bak".
        /// </summary>
        public static string AendereDateiExtension(string pathfilename, string newExtension, bool mitDatum)
        {
            string cuB = pathfilename;
            string ziel = "";
            string ordner = Path.GetDirectoryName(pathfilename);
            string fileName = "";
            try
            {
                fileName = Path.GetFileName(pathfilename);

                if (mitDatum)
                {
                    fileName = Path.GetFileNameWithoutExtension(fileName) + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-sss") + ".xyz";
                    pathfilename = Path.Combine(ordner, fileName);
                }

                ziel = Path.ChangeExtension(pathfilename, newExtension);
                if (File.Exists(ziel) && !IstGleicherPfad(ziel, cuB)) File.Delete(ziel);
                if (!IstGleicherPfad(ziel, cuB)) File.Move(cuB, ziel);
            }
            catch (Exception ex)
            {
                // The error is shown only when DAT.A.Develop is true; otherwise the failure is
                // silent apart from the returned path.
                if (DAT.A.Develop) MessageBox.Show(ex.Message, "Sorry!", 
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                ziel = cuB;
            }
            // Returns the target, or the unchanged path when the rename failed.
            return ziel;
        }

        private static bool IstGleicherPfad(string a, string b)
        {
            // Both paths are made absolute and compared ignoring case, so relative and absolute
            // forms, or paths that differ only in letter case, count as the same file.
            return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Each tool path is the given root plus a fixed subfolder name; the root itself is not
        /// checked for existence.
        /// </summary>
        public static void SetzeWerkzeugPfade(string toolpath)
        {
            DAT.A.Pfade.pWERKZEUGE_DREHEN = Path.Combine(toolpath , "Turning");
            DAT.A.Pfade.pWERKZEUGE_DRUCKEN = Path.Combine(toolpath , "Printing");
            DAT.A.Pfade.pWERKZEUGE_FRAESEN = Path.Combine(toolpath , "Milling");

        }
        /// <summary>
        /// Delegates to the list overload. The count is set only on success, so it stays 0 when any
        /// file is missing or reading fails.
        /// </summary>
        public bool CheckIfAllFilesInListExists(string _fileWithList , out int _fileCounter,  out int ErrorCode)
        {
            ErrorCode = 0;
            bool bStatus = false;
            string[] strListe = new string[1];
            _fileCounter = 0;
            bStatus = CheckIfAllFilesInListExists(_fileWithList, out strListe, out ErrorCode);
            if (bStatus) _fileCounter = strListe.Length;
            return bStatus;
        }
    
        /// <summary>
        /// Reads the list file twice: once to size the array to its line count, then line by line
        /// to fill it. On success _fileList holds only the existing paths, in file order.
        /// </summary>
        public bool CheckIfAllFilesInListExists(string _fileWithList,  out string[] _fileList, out int ErrorCode)
        {
            ErrorCode = 0;

            _fileList = new string[1];
            string strZeile = "";
            // Liegen die Dateien physikalisch vor.
            int iMaxLines = File.ReadAllLines(_fileWithList).Length;
            int iCount = 0;
            System.Array.Resize(ref _fileList, iMaxLines);
            FileStream fd = new FileStream(_fileWithList, System.IO.FileMode.Open , System.IO.FileAccess.Read);
            TextReader tx = new StreamReader(fd);
            iMaxLines = 0;
            try
            {
                while ((strZeile = tx.ReadLine()) != null)
                {
                    // Keeps the UI responsive while a long list is checked.
                    Application.DoEvents();
                    iMaxLines++;
                    strZeile = strZeile.Trim();
                    // Trimmed lines of four characters or fewer, blank lines included, are skipped
                    // as non-paths but still count toward the reported line number.
                    if (strZeile.Length > 4)
                    {
                        if (!File.Exists(strZeile))
                        {
                            MessageBox.Show("Die Datei\r\n" + strZeile + "\r\nin Zeile " + iMaxLines.ToString() + " wurde nicht gefunden!\r\nVorgang wird abgebrochen!", "Datei nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The first missing file stops the check, and _fileList is left partly
                            // filled.
                            ErrorCode = 168;
                            tx.Close();
                            return false;
                        }
                        else
                        {
                            _fileList[iCount] = strZeile;
                            iCount++;
                        }
                    }
                }
                tx.Close();
                // Shrinks the array to the paths actually stored, dropping the slots reserved for
                // skipped lines.
                System.Array.Resize(ref _fileList, iCount);
            }
            catch (Exception ex)
            {
                tx.Close();
                MessageBox.Show("Es ist ein Problem aufgetreten\r\n" + ex.Message + "\r\n\r\nVorgang wird abgebrochen!" , "PROBLEM ERKANNT" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                ErrorCode = -5;
                DAT.A.ErrorHinweis = ex.Message;
                return false;
            }
            return true;
        }

        public Image LoadPicture(int paramNumber)
        {
            return LoadPicture(paramNumber, "*.jpg");
        }

        /// <summary>
        /// Returns a blank 25×25 bitmap when no file matches or loading fails, so callers always
        /// get an image.
        /// </summary>
        public Image LoadPicture(int paramNumber , string extension)
        {
            Image meinBild = new Bitmap(25, 25);
            string pf = System.IO.Path.Combine(Application.StartupPath, DAT.A.NCwizardFolder);
            string zuZeigendeDatei = "";
            try
            {
                pf = System.IO.Path.Combine(pf , paramNumber.ToString());
                System.IO.DirectoryInfo ordner = new System.IO.DirectoryInfo(pf);
                // Only the first file in the order GetFiles returns is used. If none match, the
                // path stays empty, the FileStream constructor throws, and the catch reports it.
                foreach (System.IO.FileInfo fi in ordner.GetFiles(extension))
                {
                    zuZeigendeDatei = System.IO.Path.Combine(pf, fi.Name);
                    break;
                }

                System.IO.FileStream fs = new System.IO.FileStream(zuZeigendeDatei, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                using (Image geladen = System.Drawing.Image.FromStream(fs))
                {
                    // The image is copied into a new Bitmap so the stream can be closed without
                    // invalidating the returned image.
                    meinBild = new Bitmap(geladen);
                }
                fs.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + zuZeigendeDatei, "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return meinBild;
        }
    }
}
