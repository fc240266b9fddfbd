/*
 * Row model for one ignored unwanted product: it holds the id, name, vendor and type and exposes a
 * command that hands the id back to the owner's remove action. The icon starts null and is filled
 * in later. An asynchronous lookup picks its icon key from the product type, and its result is
 * assigned on the UI side through the Icon setter. The setter raises the change notification so a
 * bound view updates.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.Services;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Pup {
    
    
    public class IgnoredPupViewModel : BaseViewModel{
        private ImageSource _icon;


        public IgnoredPupViewModel(SafeApplicationIconRetrieverWithCache safeApplicationIconRetriever, uint id, string name, string vendor, string iconFilePath, UnwantedProductType pupType, Action<uint> removeAction) {
            Guard.ArgumentIsNotNull(safeApplicationIconRetriever);

            Id = id;
            Name = name;
            Vendor = vendor;
            PupType = pupType;

            // PupType must already be set here, because GetIconScope switches on it. For any type
            // other than RegularApplication, it throws from inside the constructor.
            safeApplicationIconRetriever.ExtractIconForApplicationAsync(iconFilePath, GetIconScope()).ContinueOnUi(imageSource => Icon = imageSource);

            // The lambda reads the Id property when the command runs. The row does not remove
            // itself; the owner's action decides what happens.
            RemoveFromIgnoredCommand = new DelegateCommand(() => removeAction(Id));
        }


        public uint Id {
            get;
            private set;
        }


        public string Name {
            get;
            private set;
        }


        public string Vendor {
            get;
            private set;
        }


        public UnwantedProductType PupType {
            get;
            private set;
        }


        public ImageSource Icon {
            get {
                return _icon;
            }
            private set {
                _icon = value;
                // Needed because the value arrives after construction, when the view is already
                // bound.
                RaisePropertyChanged("Icon");
            }
        }


        public ICommand RemoveFromIgnoredCommand {
            get;
            private set;
        }


        /// <summary>
        /// Only RegularApplication yields a key. The two browser types throw
        /// NotImplementedException, and any unknown value throws UnexpectedValueException.
        /// </summary>
        private IconKeyScope GetIconScope() {
            switch (PupType) {
                case UnwantedProductType.RegularApplication:
                    return DefaultIconKeyProvider.GetProductIconKey();
                case UnwantedProductType.BrowserExtension:
                    throw new NotImplementedException("BrowserExtension is obsolete");
                case UnwantedProductType.BrowserLink:
                    throw new NotImplementedException("BrowserLink is obsolete");
                default:
                    throw new UnexpectedValueException(PupType);
            }
        }
    }
}
