using SellaVan.Common.ViewModel.Preferences;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Menu.Tools
{
    public interface IShowPreferencesCommand : IStatefulCommand
    {
        /// <summary>Show dialog to change the preferences</summary>
        void Execute(PreferenceViewTabs initialTab);
    }
}
