using System;
using System.Reflection;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The one way behind the licence checks: sets, by reflection, the private state that each check
    /// reads, so that a test can drive the code that runs after the checks. Only tests do this.
    /// </summary>
    public static class Licence
    {
        public static void Open()
        {
            SetStatic(typeof(memdb.main), "_Info", "UNLOCK-CODE-PLACEHOLDER");
            SetStatic(typeof(DraviNia.Main), "_Registered", true);
            SetStatic(typeof(IxraFen.Main), "_Registered", true);
        }

        public static void Close()
        {
            SetStatic(typeof(memdb.main), "_Info", null);
            SetStatic(typeof(DraviNia.Main), "_Registered", false);
            SetStatic(typeof(IxraFen.Main), "_Registered", false);
        }

        /// <summary>Marks a licence as registered, as a matching serial would (SeasonWorkshop.lic's _Registered).</summary>
        public static void Register(SeasonWorkshop.lic pLicence)
        {
            typeof(SeasonWorkshop.lic).GetField("_Registered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(pLicence, true);
        }

        public static void SetStatic(Type pType, string pName, object pValue)
        {
            FieldInfo lField = pType.GetField(pName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (lField == null) throw new MissingFieldException(pType.FullName, pName);
            lField.SetValue(null, pValue);
        }
    }
}
