/// <summary>
/// Computes a 32-bit FNV-1a hash over the string's UTF-16 chars, xor then multiply, returning 0 for
/// null.
/// </summary>
internal sealed class FnvHash {
    internal static uint ComputeStringHash(string s) {
        uint num = 0u;
        if (s != null) {
            num = 2166136261u;
            int i = 0;
            while (i < s.Length) {
                num = ((uint)s[i] ^ num) * 16777619u;
                i++;
            }
        }
        return num;
    }
}
