// RegistrationModule imports this namespace; none of the app's Android classes that exist here
// belong to it, so it is declared empty.
namespace OBDEZA.MobileApps.PaperApp.Droid.Data
{
}
