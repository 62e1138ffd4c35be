/*
 * Empty marker interface that settings classes implement, as TestSettings does in the tests.
 */
namespace ZALVATIA.Common.Shared.Models.Settings.Interfaces
{
    public interface IAppSettings
    {
    }
}
