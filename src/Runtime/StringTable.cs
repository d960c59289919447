using System.Text;

namespace com.teldevel.cps.Runtime
{
    static class StringTable
    {
        static private RuntimeSession cpsrt;
        static internal void SetRuntime(RuntimeSession cpsrt_)
        {
            cpsrt = cpsrt_;
        }

        static internal string GetStringResource(int size, ref string value)
        {
            var bytes = cpsrt.FetchPayload(size);
            string result = Encoding.Unicode.GetString(bytes);
            value = result;
            return result;
        }
    }
}
