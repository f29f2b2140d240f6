/*
 * Holds the editable list of license entries for a setup screen and moves it to and from the
 * stored license settings. SetSettingData rebuilds the list from storage. It decrypts each stored
 * registration number and keeps only entries that pass a chain of LicenceKeyManage checks, marking
 * them Registered. The Add, Remove and Properties commands open dialogs to add entries, and to
 * drop or edit entries still in AddNew state, rejecting duplicate model names; each such change
 * raises DataModifiedEvent. GetSettingData writes the list back with encrypted registration
 * numbers and then marks every kept entry Registered. The constructor asks LicenceKeyManage to
 * create MPRID info when none exists, before MPRID is read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Calbevia.Plugins.FaceMatching.Common; // Common
using Calbevia.Plugins.FaceMatching.SetupWindow.Class; // SetupWindow.Class
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties; // SetupWindow.Properties
using Calbevia.Plugins.FaceMatching.SetupWindow.Window; // SetupWindow.Window


namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
  /// <summary>
  /// ViewModel for UCLicenseRegistration
  /// </summary>
  public class UCLicenseRegistrationViewModel : Common.ViewModel
  {
    #region Definitions & Declarations
    //-----------------------------------------------------------------------------
    // Definitions & Declarations
    //-----------------------------------------------------------------------------

    /// <summary>
    /// License model info
    /// </summary>
    public class LicenseItem : System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Registration Status
      /// </summary>
      public enum LicenseStatus
      {
        /// <summary>
        /// Registered marks entries loaded by SetSettingData or saved by GetSettingData; AddNew
        /// marks entries added in this session, and only those can be removed or edited by the
        /// commands.
        /// </summary>
        Registered,
        AddNew
      }

      /// <summary>
      /// PropertyChanged Event
      /// </summary>
      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// Raise PropertyChanged Event
      /// </summary>
      /// <param name="propertyName">Property Name</param>
      protected void RaisePropertyChanged(string propertyName)
      {
        // The handler is copied to a local before the null check, so a handler removed between the
        // check and the call cannot cause a null invocation.
        var handler = this.PropertyChanged;
        if (handler != null)
        {
          handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      /// <summary>
      /// State
      /// </summary>
      private LicenseStatus _Status;
      /// <summary>
      /// State
      /// </summary>
      public LicenseStatus Status
      {
        get
        {
          return _Status;
        }

        set
        {
          // Notifications fire only on a real change, and StatusString is notified too because its
          // text is derived from Status.
          if (_Status != value)
          {
            _Status = value;
            RaisePropertyChanged("Status");
            RaisePropertyChanged("StatusString");
          }
        }
      }
      /// <summary>
      /// State
      /// </summary>
      public string StatusString
      {
        get
        {
          // Registered gives the registered text; AddNew gives an empty string, so new entries
          // show a blank status until saved.
          return GetStatusString(this.Status);
        }
      }


      /// <summary>
      /// Registration Key
      /// </summary>
      private string _Key;
      /// <summary>
      /// Registration Key
      /// </summary>
      public string Key
      {
        get
        {
          return _Key;
        }

        set
        {
          if (_Key != value)
          {
            _Key = value;
            RaisePropertyChanged("Key");
            // KeyString is computed from Key, so both are notified whenever the key changes.
            RaisePropertyChanged("KeyString");
          }
        }
      }
      /// <summary>
      /// Registration Key
      /// </summary>
      public string KeyString
      {
        get
        {
          string ret = string.Empty;
          // Splits the key into four groups of four characters joined by hyphens, e.g.
          // "ABCD1234EFGH5678" becomes "ABCD-1234-EFGH-5678"; characters past the sixteenth are
          // not shown.
          for (int i = 0; i < 4; i++)
          {
            string s = this.Key.Substring(i * 4, 4);
            if (s.Length <= 0)
            {
              break;
            }

            // The hyphen is added only before the second and later groups, so the text never
            // starts with one.
            if (ret.Length > 0)
            {
              ret += "-";
            }
            ret += s;
          }
          return ret;
        }
      }

      /// <summary>
      /// Model
      /// </summary>
      private string _Model;
      /// <summary>
      /// Model
      /// </summary>
      public string Model
      {
        get
        {
          return _Model;
        }

        set
        {
          if (_Model != value)
          {
            _Model = value;
            RaisePropertyChanged("Model");
          }
        }
      }

      /// <summary>
      /// Use Category
      /// </summary>
      private int _Type;
      /// <summary>
      /// Use Category
      /// </summary>
      public int Type
      {
        get
        {
          return _Type;
        }

        set
        {
          if (_Type != value)
          {
            _Type = value;
            RaisePropertyChanged("Type");
            RaisePropertyChanged("TypeString");
          }
        }
      }
      /// <summary>
      /// Use Category
      /// </summary>
      public string TypeString
      {
        get
        {
          // Type 1 maps to the retail text and 2 to the demo text; any other value, including the
          // default 0, gives an empty string.
          switch (this.Type)
          {
            case 1:
              return Resources.LicenseTypeRetail;
            case 2:
              return Resources.LicenseTypeDemo;
            default:
              return string.Empty;
          }
        }
      }

      /// <summary>
      /// Registration No
      /// </summary>
      private string _RegistrationNo;
      /// <summary>
      /// Registration No
      /// </summary>
      public string RegistrationNo
      {
        get
        {
          return _RegistrationNo;
        }

        set
        {
          if (_RegistrationNo != value)
          {
            _RegistrationNo = value;
            RaisePropertyChanged("RegistrationNo");
          }
        }
      }


      /// <summary>
      /// constract
      /// </summary>
      /// <param name="key">Registration Key</param>
      /// <param name="model">Model</param>
      /// <param name="regno">Registration No</param>
      /// <param name="type">Use Category</param>
      /// <param name="st">State</param>
      public LicenseItem(string key, string model, string regno, int type, LicenseStatus st)
      {
        // Assigning through the properties raises PropertyChanged, but no handler can be attached
        // yet while the constructor runs.
        this.Key = key;
        this.Model = model;
        this.RegistrationNo = regno;
        this.Type = type;
        this.Status = st;
      }

      /// <summary>
      /// Get State String
      /// </summary>
      /// <param name="st">State</param>
      /// <returns>String</returns>
      private string GetStatusString(LicenseStatus st)
      {
        string retstring = string.Empty;

        // Only Registered has a text; every other status falls through and returns the empty
        // string.
        switch (st)
        {
          case LicenseStatus.Registered:
            retstring = Resources.LicenseRegistStatusRegistered;
            break;
        }

        return retstring;
      }
    }
    #endregion


    #region Events
    //-----------------------------------------------------------------------------
    // Events
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Data modify event
    /// </summary>
    public event EventHandler DataModifiedEvent;

    /// <summary>
    /// Data Modified
    /// </summary>
    private void DataModified()
    {
      // Raised by ItemsAdd, ItemsRemove and a successful Properties edit; SetSettingData and
      // GetSettingData change Items directly and do not raise it.
      if (this.DataModifiedEvent != null)
      {
        this.DataModifiedEvent(this, new EventArgs());
      }
    }
    #endregion


    #region Public
    //-----------------------------------------------------------------------------
    // Public
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Destination Code
    /// </summary>
    private string _DestCode;


    /// <summary>
    /// Constractor
    /// </summary>
    public UCLicenseRegistrationViewModel()
    {
      // Initialize
      this.Initialize();
    }


    /// <summary>
    /// Add Item
    /// </summary>
    /// <param name="item">Item</param>
    private void ItemsAdd(LicenseItem item)
    {
      // Items is also notified as a property, on top of the collection's own change notification,
      // and then subscribers learn that data was modified.
      Items.Add(item);
      this.RaisePropertyChanged("Items");
      this.DataModified();
    }

    /// <summary>
    /// Remove Item
    /// </summary>
    /// <param name="item">Item</param>
    private void ItemsRemove(LicenseItem item)
    {
      this.Items.Remove(item);
      this.RaisePropertyChanged("Items");
      this.DataModified();
    }


    /// <summary>
    /// License info list
    /// </summary>
    private ObservableCollection<LicenseItem> _Items = new ObservableCollection<LicenseItem>();
    /// <summary>
    /// License info list
    /// </summary>
    public ObservableCollection<LicenseItem> Items
    {
      get
      {
        return _Items;
      }
    }


    /// <summary>
    /// License info
    /// </summary>
    public LicenseItem _SelectedItem;
    /// <summary>
    /// License info
    /// </summary>
    public LicenseItem SelectedItem
    {
      get
      {
        return _SelectedItem;
      }

      set
      {
        // No equality check, so every assignment notifies. Remove and Properties are re-queried
        // because their CanExecute depends on the selection and its status.
        _SelectedItem = value;
        RaisePropertyChanged("SelectedItem");
        RaiseCanExecuteChanged(this.RemoveCommand);
        RaiseCanExecuteChanged(this.PropertiesCommand);
      }
    }


    /// <summary>
    /// MPRID
    /// </summary>
    public string MPRID
    {
      get
      {
        // Read from the shared LicenceKeyManage instance on every get; Initialize creates the
        // value when it was empty.
        return Class.LicenceKeyManage.Instance.MPRIDInfo;
      }
    }
    #endregion


    #region Command
    //-----------------------------------------------------------------------------
    // Command
    //-----------------------------------------------------------------------------
    #region Add
    /// <summary>
    /// Add Command
    /// </summary>
    private ICommand _AddCommand;
    /// <summary>
    /// Add Command
    /// </summary>
    /// <param name="parameter">parameter</param>
    private void AddCommandExecute(object parameter)
    {
      // The dialog opens in New mode, and its view model values are read only after it closes.
      WindowLicenseEdit window = new WindowLicenseEdit(WindowLicenseEditViewModel.EditModeType.New);
      window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
      bool? result = window.ShowDialog();
      // A null or false dialog result means the user cancelled, and nothing is added.
      if (result != null && (bool)result == true)
      {
        // Regist New Item
        string registkey = window.vm.RegistKey;
        string modelname = window.vm.ModelName;
        int usecategory = window.vm.Category;
        string licenceno = window.vm.RegistrationNo;
        // New entries start as AddNew, so they stay removable and editable until GetSettingData
        // marks them Registered.
        LicenseItem.LicenseStatus licensestatus = LicenseItem.LicenseStatus.AddNew;

        // Check model duplication
        foreach (LicenseItem item in Items)
        {
          // Model names are compared with ==, which is case-sensitive, against every entry
          // including registered ones. On the first match an error is shown and nothing is added.
          if (item.Model == modelname)
          {
            // same model name is exist
            WindowMessage message = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
            message.Message = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.ErrorRegistrationKeyDuplicated;
            message.WindowTitle = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.MessageWindowTitle;
            // With a hosting view the message is owned by its window and centered over it;
            // otherwise it is centered on the screen.
            if (this.View != null)
            {
              message.Owner = System.Windows.Window.GetWindow(this.View);
              message.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            }
            else
            {
              message.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }
            message.ShowDialog();
            return;
          }
        }

        LicenseItem newitem = new LicenseItem(registkey, modelname, licenceno, usecategory, licensestatus);
        this.ItemsAdd(newitem);
      }
    }
    /// <summary>
    /// Add Command
    /// </summary>
    /// <param name="parameter">parameter</param>
    /// <returns>optional</returns>
    private bool AddCommandCanExecute(object parameter)
    {
      // Adding is always allowed; duplicates are caught only after the dialog closes.
      return true;
    }
    /// <summary>
    /// Add Command
    /// </summary>
    public ICommand AddCommand
    {
      get
      {
        // The command is created once and then reused, so bindings and RaiseCanExecuteChanged in
        // SelectedItem refer to the same instance.
        if (_AddCommand == null)
        {
          _AddCommand = new DelegateCommand()
              {
                ExecuteHandler = this.AddCommandExecute,
                CanExecuteHandler = this.AddCommandCanExecute
              };
        }
        return _AddCommand;
      }
    }
    #endregion


    #region Remove
    /// <summary>
    /// Remove Command
    /// </summary>
    private ICommand _RemoveCommand;
    /// <summary>
    /// Remove Command
    /// </summary>
    /// <param name="parameter">parameter</param>
    private void RemoveCommandExecute(object parameter)
    {
      if (this.SelectedItem != null)
      {
        // Repeats the CanExecute condition, so a direct call still cannot remove a Registered
        // entry.
        if (this.SelectedItem.Status == LicenseItem.LicenseStatus.AddNew)
        {
          this.ItemsRemove(this.SelectedItem);
        }
      }
    }
    /// <summary>
    /// Remove Command
    /// </summary>
    /// <param name="parameter">parameter</param>
    /// <returns>enabled</returns>
    private bool RemoveCommandCanExecute(object parameter)
    {
      return (this.SelectedItem != null) && (this.SelectedItem.Status == LicenseItem.LicenseStatus.AddNew);
    }
    /// <summary>
    /// Remove Command
    /// </summary>
    public ICommand RemoveCommand
    {
      get
      {
        if (_RemoveCommand == null)
        {
          _RemoveCommand = new DelegateCommand()
              {
                ExecuteHandler = this.RemoveCommandExecute,
                CanExecuteHandler = this.RemoveCommandCanExecute
              };
        }
        return _RemoveCommand;
      }
    }
    #endregion


    #region Properties
    /// <summary>
    /// Properties Command
    /// </summary>
    private ICommand _PropertiesCommand;
    /// <summary>
    /// Properties Command
    /// </summary>
    /// <param name="parameter">parameter</param>
    private void PropertiesCommandExecute(object parameter)
    {
      if (this.SelectedItem != null)
      {
        if (this.SelectedItem.Status == LicenseItem.LicenseStatus.AddNew)
        {
          // Edit mode is preset only with the current key. Model and category are read back
          // afterward, but RegistrationNo is not, so the entry keeps the number it was created
          // with.
          WindowLicenseEdit window = new WindowLicenseEdit(WindowLicenseEditViewModel.EditModeType.Edit);
          window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
          window.vm.RegistKey = this.SelectedItem.Key;
          bool? result = window.ShowDialog();
          if (result != null && (bool)result == true)
          {
            string registkey = window.vm.RegistKey;
            string modelname = window.vm.ModelName;
            int usecategory = window.vm.Category;

            // Check model duplication
            foreach (LicenseItem item in Items)
            {
              // The entry being edited is skipped, so keeping its own model name is not treated as
              // a duplicate.
              if (item != this.SelectedItem && item.Model == modelname)
              {
                // same model name is exist
                WindowMessage message = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
                message.Message = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.ErrorRegistrationKeyDuplicated;
                message.WindowTitle = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources.MessageWindowTitle;
                if (this.View != null)
                {
                  message.Owner = System.Windows.Window.GetWindow(this.View);
                  message.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                }
                else
                {
                  message.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                }
                message.ShowDialog();
                return;
              }
            }

            // Execute edit
            this.SelectedItem.Key = registkey;
            this.SelectedItem.Model = modelname;
            this.SelectedItem.Type = usecategory;

            // Change UI
            this.RaisePropertyChanged("Items");
            this.DataModified();
          }
        }
      }
    }
    /// <summary>
    /// Properties Command
    /// </summary>
    /// <param name="parameter">parameter</param>
    /// <returns>enabled</returns>
    private bool PropertiesCommandCanExecute(object parameter)
    {
      // Same rule as Remove: only a selected entry still in AddNew state can be edited.
      return (this.SelectedItem != null) && (this.SelectedItem.Status == LicenseItem.LicenseStatus.AddNew);
    }
    /// <summary>
    /// Properties Command
    /// </summary>
    public ICommand PropertiesCommand
    {
      get
      {
        if (_PropertiesCommand == null)
        {
          _PropertiesCommand = new DelegateCommand()
              {
                ExecuteHandler = this.PropertiesCommandExecute,
                CanExecuteHandler = this.PropertiesCommandCanExecute
              };
        }
        return _PropertiesCommand;
      }
    }
    #endregion
    #endregion


    #region Initialize
    //-----------------------------------------------------------------------------
    // Initialize
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Initialize
    /// </summary>
    private void Initialize()
    {
      // Destination code
      _DestCode = 6.ToString("00");

      // Set MPRID
      if (string.IsNullOrEmpty(LicenceKeyManage.Instance.MPRIDInfo))
      {
        string mac = LicenceKeyManage.Instance.GetMyPCMACAddress(string.Empty);
        LicenceKeyManage.Instance.CreateMPRIDInfo(mac, _DestCode);
      }
    }
    #endregion


    #region Set / Get Settings
    /// <summary>
    /// Set Setting Data
    /// </summary>
    public void SetSettingData()
    {      
      // License
      this.Items.Clear();
      // Items was cleared first, so repeated calls replace the list rather than append to it;
      // stored entries are read in their stored order.
      foreach (LicenseInfo license in DataStoreAccess.LicenseSettings.Licenses)
      {
        // The stored RegNo is decrypted with null as the second argument. A null or empty result
        // skips the entry without any message.
        string regno = Common.CryptgraphyAES256.Decrypt(license.RegNo, null);
        if (!string.IsNullOrEmpty(regno))
        {
          // Check regno
          string regkey = string.Empty;
          // Each step must return true for the entry to be kept: the registration number gives a
          // key, the key gives its parts, and the destination code and data file id give the
          // category, model name and MPR flag.
          if (LicenceKeyManage.Instance.GetRegistKeyFromRegistrationNo(regno, ref regkey))
          {
            string projectcode = string.Empty;
            string destcode = string.Empty;
            string datafileid = string.Empty;
            string migrationversion = string.Empty;
            if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(regkey, ref projectcode, ref destcode, ref migrationversion, ref datafileid))
            {
              bool legal = false;
              int usecategory = 0;
              string modelname = string.Empty;
              bool hasmpr = false;

              if (LicenceKeyManage.Instance.CheckRegistKeyIntegrity(destcode, datafileid, ref legal, ref usecategory, ref modelname, ref hasmpr))
              {
                // An entry flagged as in MPR is kept only when GetMyPCMACAddress returns a
                // non-empty value for its data file id; an entry without the flag is always kept.
                // Every kept entry is Registered.
                if (hasmpr)
                {
                  // MPRに登録されている場合
                  if (!string.IsNullOrEmpty(LicenceKeyManage.Instance.GetMyPCMACAddress(datafileid)))
                  {
                    LicenseItem item = new LicenseItem(regkey, modelname, regno, usecategory, LicenseItem.LicenseStatus.Registered);
                    this.Items.Add(item);
                  }
                }
                else
                {
                  // MPRに登録されていない場合
                  LicenseItem item = new LicenseItem(regkey, modelname, regno, usecategory, LicenseItem.LicenseStatus.Registered);
                  this.Items.Add(item);
                }
              }
            }
          }
        }
      }
    }


    /// <summary>
    /// Get Setting Data
    /// </summary>
    public void GetSettingData()
    {
      // License
      Class.DataStoreAccess.LicenseSettings.Licenses.Clear();
      // Stored licenses are rebuilt from Items in list order. The first entry for each model is
      // kept, and later entries with the same model are dropped, e.g. entries with models X, Y, X
      // store X and Y only.
      List<LicenseItem> addedlist = new List<LicenseItem>();
      List<string> models = new List<string>();
      foreach (LicenseItem item in this.Items)
      {
        if (!models.Contains(item.Model))
        {
          // new item
          string regno = Common.CryptgraphyAES256.Encrypt(item.RegistrationNo, null);
          if (!string.IsNullOrEmpty(regno))
          {
            Class.DataStoreAccess.LicenseSettings.Licenses.Add(new LicenseInfo(regno, item.Model));
            addedlist.Add(item);
            models.Add(item.Model);
          }
        }
      }

      // Set status
      this.Items.Clear();
      foreach (LicenseItem li in addedlist)
      {
        // Marking saved entries Registered disables Remove and Properties for them from now on.
        li.Status = LicenseItem.LicenseStatus.Registered;
        this.Items.Add(li);
      }
    }
    #endregion
  }
}
