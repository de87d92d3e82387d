/*
 * Information, media and app-data categories, with implicit values zero to two.
 */
namespace GALTENEX.UI.iOS.PrivacyErase
{
    internal enum CategoryType
    {
        Information,
        Media,
        AppData
    }
}
