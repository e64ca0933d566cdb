/*
 * Static helpers for the file pipeline. They compute an MD5 and a MIME type, load or check
 * certificates, sign with CMS and verify CMS files. They zip or unzip a single file, and add or
 * strip fixed byte delimiters. Every output-writing step except AggiungiDelimitatori and
 * RimuoviDelimitatori first passes its destination through RinominaFile, so an existing file gets
 * a numbered sibling instead of being overwritten. Most methods wrap any failure in an Exception
 * with an Italian message and keep the cause as InnerException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace welvidex
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public static class FileManager
    {
        /// <summary>
        /// AggiungiDelimitatori puts these two fixed 10-byte sequences before and after the
        /// content. RimuoviDelimitatori strips the same number of bytes from each end, so the two
        /// arrays must keep their lengths in step with files already written.
        /// </summary>
        private static readonly byte[] fileHeader = new byte[] { 0x3C, 0x00, 0x23, 0x00, 0x23, 0x00, 0x23, 0x00, 0x3E, 0x00 };
        private static readonly byte[] fileFooter = new byte[] { 0x3C, 0x00, 0x23, 0x00, 0x2B, 0x00, 0x23, 0x00, 0x3E, 0x00 };

        #region Members

        /// <summary>
        /// P/Invoke into urlmon's content sniffer. The result comes back as a native Unicode string
        /// in ppwzMimeOut, which the caller must free with FreeCoTaskMem.
        /// </summary>
        [DllImport(@"urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern int FindMimeFromData(IntPtr pBC,
            [MarshalAs(UnmanagedType.LPWStr)] string pwzUrl,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)]
            byte[] pBuffer,
            int cbSize,
            [MarshalAs(UnmanagedType.LPWStr)] string pwzMimeProposed,
            int dwMimeFlags,
            out IntPtr ppwzMimeOut,
            int dwReserved);

        #endregion // Members

        #region Methods

        /// <summary>
        /// Hashes the whole file as a stream and formats each of the 16 bytes as two uppercase hex
        /// digits, giving a 32-character string; a byte 0x0A becomes "0A". A missing file throws
        /// inside the try, so the caller sees the wrapped exception.
        /// </summary>
        public static string GetMD5Hash(string nomeFile)
        {
            try
            {
                if (!File.Exists(nomeFile))
                    throw new FileNotFoundException(String.Format("File {0} non trovato.", nomeFile));

                using (FileStream fileStream = new FileStream(nomeFile, FileMode.Open, FileAccess.Read, FileShare.Read, 8192))
                using (MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider())
                {
                    byte[] buffer = md5Provider.ComputeHash(fileStream);
                    fileStream.Close();

                    StringBuilder result = new StringBuilder();
                    foreach (byte b in buffer)
                        result.Append(String.Format("{0:X2}", b));

                    return result.ToString();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante il calcolo dell'MD5 del file {0}", nomeFile), ex);
            }
        }

        /// <summary>
        /// Sniffs the MIME type from at most the first 4096 bytes together with the file name. A
        /// non-zero HRESULT is turned into an exception, which is then wrapped.
        /// </summary>
        public static string GetMime(string nomeFile)
        {
            try
            {
                if (!File.Exists(nomeFile))
                    throw new FileNotFoundException(String.Format("File {0} non trovato.", nomeFile));

                IntPtr mimeTypePtr;

                // A 100-byte file keeps fileSize 100, while a 10000-byte file is capped to 4096,
                // so the buffer size matches the count passed as cbSize.
                int fileSize = (int)new FileInfo(nomeFile).Length;
                if (fileSize > 4096)
                {
                    fileSize = 4096;
                }

                FileStream fs = File.OpenRead(nomeFile);
                byte[] buffer = new byte[fileSize];
                fs.Read(buffer, 0, fileSize);
                fs.Close();

                int retVal = FindMimeFromData(IntPtr.Zero, nomeFile, buffer, fileSize, null, 0, out mimeTypePtr, 0);
                if (retVal != 0)
                    throw Marshal.GetExceptionForHR(retVal);

                // The native string is copied into a managed one before its memory is freed, and
                // is not used after the free.
                string res = Marshal.PtrToStringUni(mimeTypePtr);
                Marshal.FreeCoTaskMem(mimeTypePtr);
                return res;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la determinazione del mime del file {0}.", nomeFile), ex);
            }
        }

        /// <summary>
        /// Takes the certificate from an Authenticode-signed file and wraps it as X509Certificate2.
        /// </summary>
        public static X509Certificate2 GetX509Certificate(string nomeFile)
        {
            try
            {
                X509Certificate certificate = X509Certificate.CreateFromSignedFile(nomeFile);
                X509Certificate2 cert = new X509Certificate2(certificate);
                return cert;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante l'estrazione del certificato dal file {0}.", nomeFile), ex);
            }
        }

        /// <summary>
        /// Loads a PFX or PKCS#12 style file protected by the given password into the default key
        /// set.
        /// </summary>
        public static X509Certificate2 GetX509Certificate(string nomeFile, string password)
        {
            try
            {
                X509Certificate2 cert = new X509Certificate2(nomeFile, password, X509KeyStorageFlags.DefaultKeySet);
                return cert;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante l'importazione del certificato dal file {0}.", nomeFile), ex);
            }
        }

        /// <summary>
        /// Builds the chain with offline revocation checks that skip the root. It returns true
        /// whenever Build reports an invalid chain or throws, so any chain problem counts as
        /// self-signed here, not only a self-issued certificate.
        /// </summary>
        public static Boolean isSelfSignedCertificate(X509Certificate2 certificato)
        {
            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Offline;
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;

            try
            {
                bool valid = chain.Build(certificato);
                return !valid;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Wraps the whole source file in an attached CMS SignedData, since the false argument
        /// means not detached, and writes the encoded bytes to a free destination name. The source
        /// is deleted only when asked and only after the write succeeded, because any earlier throw
        /// skips the delete.
        /// </summary>
        public static void Sign(string nomeFileOrigine, string nomeFileDestinazione, X509Certificate2 certificate, bool eliminaFileOrigine)
        {
            try
            {
                // leggo fa firmare
                byte[] data = File.ReadAllBytes(nomeFileOrigine);
                ContentInfo content = new ContentInfo(data);

                // effettuo le operazione per firmare
                SignedCms signedCms = new SignedCms(content, false);
                // The signer is identified in the CMS by issuer name and serial number.
                CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, certificate);
                signedCms.ComputeSignature(signer);
                byte[] data2 = signedCms.Encode();

                // rinomino il file di destinazione se già esiste
                nomeFileDestinazione = RinominaFile(nomeFileDestinazione);

                // scrivo
                using (FileStream fs = new FileStream(nomeFileDestinazione, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    fs.Write(data2, 0, data2.Length);
                    fs.Close();
                }

                // elimino il file di origine
                if (eliminaFileOrigine)
                {
                    File.Delete(nomeFileOrigine);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la firma del file {0}", nomeFileOrigine), ex);
            }
        }

        /// <summary>
        /// Writes a single-entry zip at maximum compression. The entry is named after the source
        /// file without its folder, and the uncompressed size is set before the entry is opened.
        /// </summary>
        public static void Zip(string nomeFileOrigine, string nomeFileDestinazione, int bufferSize = 2048)
        {
            try
            {
                using (FileStream fileStreamIn = new FileStream(nomeFileOrigine, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // rinomino il file di destinazione se già esiste
                    nomeFileDestinazione = RinominaFile(nomeFileDestinazione);

                    using (FileStream fileStreamOut = new FileStream(nomeFileDestinazione, FileMode.Create, FileAccess.Write, FileShare.None))
                    using (ZipOutputStream zipOutStream = new ZipOutputStream(fileStreamOut))
                    {
                        byte[] buffer = new byte[bufferSize];

                        ZipEntry entry = new ZipEntry(Path.GetFileName(nomeFileOrigine));
                        entry.DateTime = DateTime.Now;
                        entry.Size = fileStreamIn.Length;

                        zipOutStream.SetLevel(9);
                        zipOutStream.PutNextEntry(entry);

                        int sizeRead;
                        // Copying runs until Read returns 0. The last pass writes zero bytes,
                        // which has no effect.
                        do
                        {
                            sizeRead = fileStreamIn.Read(buffer, 0, buffer.Length);
                            zipOutStream.Write(buffer, 0, sizeRead);
                        } while (sizeRead > 0);

                        zipOutStream.Close();
                        fileStreamOut.Close();
                        fileStreamIn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la compressione del file {0}.", nomeFileOrigine), ex);
            }
        }

        /// <summary>
        /// Every source file is checked before the archive is created, so one missing file throws
        /// before dstFile is opened. Each file is read whole into memory and its CRC is set on the
        /// entry before PutNextEntry.
        /// </summary>
        private static void Zip(ICollection<string> srcFiles, string dstFile, int bufferSize = 2048)
        {
            try
            {
                // controllo se esistono i file di origine
                foreach (var fileName in srcFiles)
                {
                    if (File.Exists(fileName) == false)
                    {
                        throw new ArgumentException(string.Format("Il file {0} non esiste oppure non è accessibile.", fileName));
                    }
                }

                // comprimo
                Crc32 crc = new Crc32();
                using (FileStream fileStreamOut = new FileStream(dstFile, FileMode.Create, FileAccess.Write, FileShare.None))
                using (ZipOutputStream zipOutStream = new ZipOutputStream(fileStreamOut))
                {
                    zipOutStream.SetLevel(9);

                    // aggiungo i file
                    foreach (var file in srcFiles)
                    {
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                        entry.DateTime = DateTime.Now;

                        using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            entry.Size = fs.Length;
                            fs.Close();

                            // The Crc32 instance is shared by all entries, so it is reset for each
                            // file before its bytes are hashed.
                            crc.Reset();
                            crc.Update(buffer);
                            entry.Crc = crc.Value;
                            zipOutStream.PutNextEntry(entry);
                            zipOutStream.Write(buffer, 0, buffer.Length);
                        }
                    }

                    zipOutStream.Close();
                    fileStreamOut.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la compressione dei file {0}", srcFiles.ToString(",")), ex);
            }
        }

        /// <summary>
        /// Only the first entry of the archive is read and extracted. Its name is joined to the
        /// destination folder, checked to stay inside that folder, and moved to a free name if it
        /// already exists.
        /// </summary>
        public static void UnZip(string nomeFileOrigine, string cartellaDestinazione, int bufferSize = 2048)
        {
            try
            {
                using (FileStream fileStreamIn = new FileStream(nomeFileOrigine, FileMode.Open, FileAccess.Read, FileShare.None))
                using (ZipInputStream zipInStream = new ZipInputStream(fileStreamIn))
                {
                    ZipEntry entry = zipInStream.GetNextEntry();
                    // Path.Combine keeps a rooted or relative path from the archive, such as
                    // ..\x.txt. The check below is what rejects names that resolve outside the
                    // folder.
                    string nomeFileDestinazione = Path.Combine(cartellaDestinazione, entry.Name);
                    if (!IsInsideFolder(cartellaDestinazione, nomeFileDestinazione))
                    {
                        throw new InvalidDataException(String.Format("Il nome {0} contenuto nell'archivio non è valido.", entry.Name));
                    }

                    // rinomino il file di destinazione se già esiste
                    nomeFileDestinazione = RinominaFile(nomeFileDestinazione);

                    using (FileStream fileStreamOut = new FileStream(nomeFileDestinazione, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        byte[] buffer = new byte[bufferSize];
                        int sizeRead;

                        do
                        {
                            sizeRead = zipInStream.Read(buffer, 0, buffer.Length);
                            fileStreamOut.Write(buffer, 0, sizeRead);
                        } while (sizeRead > 0);

                        zipInStream.Close();
                        fileStreamOut.Close();
                        fileStreamIn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la decompressione del file {0}", nomeFileOrigine), ex);
            }
        }

        /// <summary>
        /// Compares absolute, normalized paths, ignoring case. Empty folder means the current
        /// directory, and a trailing separator is added so that C:\out does not match C:\out2\f.
        /// For example, folder C:\out with name C:\out\..\x.txt resolves to C:\x.txt and returns
        /// false.
        /// </summary>
        private static bool IsInsideFolder(string cartella, string nomeFile)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(cartella) ? "." : cartella);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(nomeFile);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns nomeFile unchanged if it does not exist. Otherwise it adds _0001, _0002 and so
        /// on between the bare name and all of its extensions until it finds a name that does not
        /// exist. For example, an existing C:\d\a.zip.b9c gives C:\d\a_0001.zip.b9c, or
        /// a_0002.zip.b9c if that one is taken too.
        /// </summary>
        public static string RinominaFile(string nomeFile)
        {
            string res = nomeFile;

            // rinomino il file di destinazione se già esiste
            if (File.Exists(nomeFile))
            {
                int count = 0;
                string ext;
                string noExt;

                do
                {
                    noExt = Path.GetFileNameWithoutExtension(nomeFile);
                    ext = Path.GetExtension(nomeFile);

                    // Strips every extension, not just the last, so the counter goes before
                    // .zip.b9c and not between .zip and .b9c.
                    while (Path.HasExtension(noExt))
                    {
                        ext = Path.GetExtension(noExt) + ext;
                        noExt = Path.GetFileNameWithoutExtension(noExt);
                    }

                    string fileName = string.Format("{0}_{1:D4}{2}", noExt, ++count, ext);
                    res = Path.Combine(Path.GetDirectoryName(nomeFile), fileName);
                } while (File.Exists(res));
            }

            return res;
        }

        /// <summary>
        /// Writes header + content + footer to the destination, overwriting it, since no
        /// RinominaFile is called here. The source is deleted outside the try, so this only happens
        /// after a successful write, and errors from the delete itself are not wrapped.
        /// </summary>
        public static void AggiungiDelimitatori(string nomeFileOrigine, string nomeFileDestinazione, bool eliminaFileOrigine)
        {
            try
            {
                byte[] data = File.ReadAllBytes(nomeFileOrigine);

                File.WriteAllBytes(nomeFileDestinazione, fileHeader.Concat(data).Concat(fileFooter).ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante l'inserimento dei delimitatori del file {0}.", nomeFileOrigine), ex);
            }

            if (eliminaFileOrigine && File.Exists(nomeFileOrigine))
            {
                File.Delete(nomeFileOrigine);
            }
        }

        /// <summary>
        /// Drops the header length from the front and the footer length from the back. With 10-byte
        /// delimiters, a 100-byte file yields its bytes 10 through 89, 80 bytes in all. The content
        /// of the delimiters is not compared.
        /// </summary>
        public static void RimuoviDelimitatori(string nomeFileOrigine, string nomeFileDestinazione)
        {
            try
            {
                byte[] data = File.ReadAllBytes(nomeFileOrigine);
                File.WriteAllBytes(nomeFileDestinazione, data.Skip(fileHeader.Length).Take(data.Length - fileHeader.Length - fileFooter.Length).ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la rimozione dei delimitatori del file {0}.", nomeFileOrigine), ex);
            }
        }

        /// <summary>
        /// Decodes the CMS, checks the signature and writes the embedded content to a free name.
        /// The initial read is outside the try, so I/O errors while reading reach the caller
        /// unwrapped.
        /// </summary>
        public static void VerificaFile(string nomeFileOrigine, string nomeFileDestinazione)
        {
            byte[] data = File.ReadAllBytes(nomeFileOrigine);

            try
            {
                SignedCms signedCms = new SignedCms();
                signedCms.Decode(data);
                // Passing true checks only the signature values, not the signer certificate's
                // chain or validity.
                signedCms.CheckSignature(true);

                // rinomino il file di destinazione se già esiste
                nomeFileDestinazione = RinominaFile(nomeFileDestinazione);

                File.WriteAllBytes(nomeFileDestinazione, signedCms.ContentInfo.Content);
            }
            catch (System.Security.Cryptography.CryptographicException cex)
            {
                throw new Exception(String.Format("Decodifica incorretta nel file {0}.", nomeFileOrigine), cex);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Si è verificato un errore durante la verifica del file {0}.", nomeFileOrigine), ex);
            }
        }

        #endregion // Methods
    }
}
