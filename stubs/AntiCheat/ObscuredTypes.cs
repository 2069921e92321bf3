// Stand-in for CodeStage.AntiCheat.ObscuredTypes, a paid library: ObscuredInt is a plain int and
// ObscuredPrefs keeps its values in PlayerPrefs under keys of its own. No encryption. See README.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt
    {
        readonly int value;
        ObscuredInt(int value) { this.value = value; }
        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.value; }
        public override string ToString() { return value.ToString(); }
    }

    public static class ObscuredPrefs
    {
        const string Prefix = "Obscured.";
        public static bool HasKey(string key) { return PlayerPrefs.HasKey(Prefix + key); }
        public static int GetInt(string key) { return PlayerPrefs.GetInt(Prefix + key, 0); }
        public static void SetInt(string key, int value) { PlayerPrefs.SetInt(Prefix + key, value); }
        public static bool GetBool(string key) { return PlayerPrefs.GetInt(Prefix + key, 0) == 1; }
        public static void SetBool(string key, bool value) { PlayerPrefs.SetInt(Prefix + key, value ? 1 : 0); }
    }
}
