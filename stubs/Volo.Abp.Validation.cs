// Stand-in for the Volo.Abp.Validation package, which the NuGet registry here does not serve: the
// toggle value type of a feature.
namespace Volo.Abp.Validation.StringValues
{
    public interface IStringValueType
    {
        bool IsValid(string value);
    }

    /// <summary>
    /// Accepts true and false only, in any letter case.
    /// </summary>
    public class ToggleStringValueType : IStringValueType
    {
        public bool IsValid(string value)
        {
            return bool.TryParse(value, out _);
        }
    }
}
