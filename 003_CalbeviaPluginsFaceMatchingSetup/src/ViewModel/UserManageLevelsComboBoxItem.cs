/*
 * Pairs a display label with a UserManageLevels value, so a combo box can show text while the
 * selected item carries the value.
 */
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    public class UserManageLevelsComboBoxItem
    {
        /// <summary>
        /// コンボボックス表示内容
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// UserManageLevels値
        /// </summary>
        public UserManageLevels Value
        {
            get;
            set;
        }
    }
}
