// Stand-in for Unity's WWW download: http and file:// addresses through the framework. A failed
// load is done, gives no bytes and holds its error.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        private readonly Task<byte[]> load;

        public WWW(string url)
        {
            load = Load(url);
        }

        public bool isDone => load.IsCompleted;

        public byte[] bytes => isDone ? load.Result : null;

        /// <summary>
        /// Null unless the load failed; then its message.
        /// </summary>
        public string error { get; private set; }

        private async Task<byte[]> Load(string url)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) { return File.ReadAllBytes(uri.LocalPath); }
                using (var client = new HttpClient())
                {
                    return await client.GetByteArrayAsync(uri);
                }
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
        }
    }
}
