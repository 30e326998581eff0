// Stand-in for Unity's WWW download: http and file:// addresses through the framework. A failed
// load is done and gives no bytes.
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

        private static async Task<byte[]> Load(string url)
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
                Debug.Log("WWW " + url + ": " + e.Message);
                return null;
            }
        }
    }
}
