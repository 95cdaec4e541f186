/*
 * Loads PNG images embedded in this assembly as Unity textures. The static constructor runs on
 * first use of the class and fills the three public textures through LoadTextureResource. That
 * method builds the manifest name from ManifestPath, the resource name and ".png", copies the
 * stream into a byte array with ReadToEnd, and decodes it. A missing resource or a thrown
 * exception is caught, so the caller gets null and an error log instead of an exception.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace RalneVan.Default {
    public static class EmbededResources {
        public const string ManifestPath = "RalneVan.Default.resources.";

        public static Texture2D Avatar;
        public static Texture2D White;
        public static Texture2D WhiteInverted;

        static EmbededResources() {
            var asm = typeof(EmbededResources).Assembly;
            Avatar = LoadTextureResource(asm, "avatar", 256, 256);
            White = LoadTextureResource(asm, "white", 12, 12);
            WhiteInverted = LoadTextureResource(asm, "white_inverted", 12, 12);
        }

        public static Texture2D LoadTextureResource(Assembly assembly, string resourceName, int width, int height, FilterMode filterMode = default(FilterMode)) {
            Texture2D back = null;
            try {
                Log.D("Loading Dll resource: " + resourceName);
                using(var stream = assembly.GetManifestResourceStream(ManifestPath + resourceName + ".png")) {
                    if(stream != null) {
                        // Width and height only size the initial texture, because LoadImage
                        // resizes it to the decoded image's dimensions.
                        back = new Texture2D(width, height, TextureFormat.ARGB32, false, true);
                        back.filterMode = filterMode;
                        back.LoadImage(ReadToEnd(stream));
                        back.hideFlags = HideFlags.HideAndDontSave;
                        return back;
                    }
                }
            }
            catch {
            }
            if(back == null)
                Log.E("Missing Dll resource: " + resourceName);
            return back;
        }

        /// <summary>
        /// Copies the whole stream from its start into an array of exactly the right length, then
        /// puts a seekable stream's position back where it was.
        /// </summary>
        private static byte[] ReadToEnd(Stream stream) {
            long originalPosition = 0;
            if(stream.CanSeek) {
                originalPosition = stream.Position;
                stream.Position = 0;
            }
            try {
                int read;
                var readBuffer = new byte[4096];

                int totalBytesRead = 0;
                while((read = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0) {
                    totalBytesRead += read;

                    // A full buffer may mean the stream has ended, so one extra byte is read as a
                    // probe, and the buffer is doubled only if that byte exists. For 5000 bytes,
                    // the first 4096 fill the buffer, the probed byte becomes byte 4097 of an
                    // 8192-byte buffer, and the remaining 903 follow. The result is then trimmed
                    // to 5000.
                    if(totalBytesRead == readBuffer.Length) {
                        int nextByte = stream.ReadByte();
                        if(nextByte != -1) {
                            var temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // An empty stream gives a zero-length array. A stream of exactly 4096 bytes
                // returns the buffer itself without a copy.
                if(readBuffer.Length != totalBytesRead) {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally {
                if(stream.CanSeek) {
                    stream.Position = originalPosition;
                }
            }
        }
    }
}
