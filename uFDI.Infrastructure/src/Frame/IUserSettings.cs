/*
 * Loads and saves user settings as one whole list of UserSetting entries.
 */
using uFDI.Infrastructure.Datatypes;

namespace uFDI.Infrastructure.Frame
{
    public interface IUserSettings
    {
        uDTMList<UserSetting> LoadUserSettings();
        void SaveUserSettings(uDTMList<UserSetting> settings);
    }
}
