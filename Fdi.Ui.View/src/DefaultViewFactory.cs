/*
 * Builds the WPF views for the UI's view models and fills a LocalizedResources table with images
 * and culture-specific strings. SetLocalizedResources loads eight bitmaps from packed application
 * resources. It then picks an embedded resource set by the exact culture name and copies each
 * listed string into the table under the key of the same name. The chosen ResourceManager is kept
 * in a field, and CreateUidChartView hands that field to the line and gauge charts, so those
 * charts get whatever culture was loaded last, or null if SetLocalizedResources has not been
 * called yet. The other Create methods each build a new element around their argument; the chart
 * method alone chooses a class by chart type and can return null.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Reflection;
using Fdi.Ui.View.LayoutViews;
using Fdi.Ui.View.PendingAction;
using Fdi.Ui.View.ContentViews;
using Fdi.Ui.View.Charts;
using Fdi.Ui.View.ContentViews.Grid;
using Fdi.Ui.View.Resources;
using Fdi.Ui.ViewModel;
using uFdiDtm.DataContracts.ActionManagement;

namespace Fdi.Ui.View
{
    /// <summary>
    /// Default implementation of <see cref="ViewsFactory"/>
    /// </summary>
    public class DefaultViewFactory : ViewsFactory
    {
        /// <summary>
        /// Written only by SetLocalizedResources, and each call replaces it with a new manager for
        /// the culture passed. It stays null until that first call. CreateUidChartView passes it on
        /// as it is, so the order of calls matters: SetLocalizedResources must run before trending,
        /// waterfall, orbit or meter charts are built if they are to receive resources.
        /// </summary>
        private ResourceManager _ResourceManager;
        /// <summary>
        /// Set's the resources mapped on a LocalizedResource given a particular <see cref="CultureInfo"/>.
        /// </summary>
        /// <param name="localizedResources">LocalizedResources to be written</param>
        /// <param name="currentCulture">culture being used.</param>
        public override void SetLocalizedResources(LocalizedResources localizedResources, CultureInfo currentCulture)
        {
            #region Bitmap image resources
            //Localizable bitmaps
            localizedResources[ResourceKey.ModifiedImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Modified.png"));
            // These image entries, like the Modified image above, use fixed pack URIs and ignore
            // currentCulture, so every culture gets the same bitmaps. Each URI names the assembly
            // that holds the image by its full short name, so the images resolve only while that
            // name matches the built assembly.
            localizedResources[ResourceKey.WarningImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Warning.png"));
            localizedResources[ResourceKey.ErrorImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Error.png"));
            localizedResources[ResourceKey.InformationImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Information.png"));
            localizedResources[ResourceKey.MethodImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Method.png"));
            localizedResources[ResourceKey.PluginImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Plugin.png"));
            localizedResources[ResourceKey.PendingActionHelpImage] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/PendingActionHelp.png"));
            localizedResources[ResourceKey.Dependencies] = new BitmapImage(new Uri("pack://application:,,,/Fdi.Ui.View2.1.11;component/Resources/Dependencies.png"));
            #endregion

            #region String resources
            //Localizable strings
            _ResourceManager = GetResourceManager(currentCulture);
            // The manager was chosen from currentCulture and stored in the field just before this
            // line, and every string below is read from it with that same culture. The name passed
            // to GetString must match the entry in the resource set letter for letter.
            // ResourceManager.GetString returns null for a name it cannot find, and that null is
            // stored under the key as it is.
            localizedResources[ResourceKey.RES_OK] = _ResourceManager.GetString("RES_OK", currentCulture);
            localizedResources[ResourceKey.RES_APPLY] = _ResourceManager.GetString("RES_APPLY", currentCulture);
            localizedResources[ResourceKey.RES_CANCEL] = _ResourceManager.GetString("RES_CANCEL", currentCulture);
            localizedResources[ResourceKey.RES_HELP] = _ResourceManager.GetString("RES_HELP", currentCulture);
            localizedResources[ResourceKey.RES_ABORT] = _ResourceManager.GetString("RES_ABORT", currentCulture);
            localizedResources[ResourceKey.RES_NEXT] = _ResourceManager.GetString("RES_NEXT", currentCulture);
            localizedResources[ResourceKey.RES_TABLE_HEADER_LABEL] = _ResourceManager.GetString("RES_TABLE_HEADER_LABEL", currentCulture);
            localizedResources[ResourceKey.RES_TABLE_HEADER_VALUE] = _ResourceManager.GetString("RES_TABLE_HEADER_VALUE", currentCulture);
            localizedResources[ResourceKey.RES_TABLE_HEADER_UNITS] = _ResourceManager.GetString("RES_TABLE_HEADER_UNITS", currentCulture);
            localizedResources[ResourceKey.RES_TABLE_HEADER_STATUS] = _ResourceManager.GetString("RES_TABLE_HEADER_STATUS", currentCulture);
            localizedResources[ResourceKey.RES_BITENUMERATION_ON] = _ResourceManager.GetString("RES_BITENUMERATION_ON", currentCulture);
            localizedResources[ResourceKey.RES_BITENUMERATION_OFF] = _ResourceManager.GetString("RES_BITENUMERATION_OFF", currentCulture);
            localizedResources[ResourceKey.RES_VALID_RANGES] = _ResourceManager.GetString("RES_VALID_RANGES", currentCulture);
            localizedResources[ResourceKey.RES_EDITFORMAT] = _ResourceManager.GetString("RES_EDITFORMAT", currentCulture);
            localizedResources[ResourceKey.RES_UNKOWN_ENUMERATION_HELP] = _ResourceManager.GetString("RES_UNKOWN_ENUMERATION_HELP", currentCulture);
            localizedResources[ResourceKey.RES_INVALID_CHARACTER] = _ResourceManager.GetString("RES_INVALID_CHARACTER", currentCulture);
            localizedResources[ResourceKey.RES_MAXIMUM_LENGTH] = _ResourceManager.GetString("RES_MAXIMUM_LENGTH", currentCulture);
            localizedResources[ResourceKey.RES_ERROR] = _ResourceManager.GetString("RES_ERROR", currentCulture);
            localizedResources[ResourceKey.RES_WARNING] = _ResourceManager.GetString("RES_WARNING", currentCulture);
            // Status-code texts keep one pattern: the ResourceKey member name and the resource
            // name are the same text. A new status therefore needs an entry in every resource set
            // and a line here; a key with no line here is never written by this method.
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_LOCALOVERRIDE] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_LOCALOVERRIDE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_EDITED] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_EDITED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_POSTACTIONFAILED] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_POSTACTIONFAILED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_DEPENDENTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_ALREADYLOCKED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_ALREADYLOCKED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_ATTRIBUTEINVALID] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_ATTRIBUTEINVALID", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_CONFIGURATIONERROR] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_CONFIGURATIONERROR", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_DEVICEFAILURE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_DEVICEFAILURE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_INDEXRANGEINVALID] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_INDEXRANGEINVALID", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_INVALIDSTATE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_INVALIDSTATE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_MAXAGEINVALID] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_MAXAGEINVALID", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_NODEINVALID] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_NODEINVALID", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_NOTCONNECTED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_NOTCONNECTED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_NOTHINGTODO] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_NOTHINGTODO", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_NOTREADABLE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_NOTREADABLE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_NOTSUPPORTED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_NOTSUPPORTED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_REQUESTCANCELLED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_REQUESTCANCELLED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_NOTWRITABLE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_NOTWRITABLE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFRANGE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_OUTOFRANGE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFSERVICE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_OUTOFSERVICE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_SENSORFAILURE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_SENSORFAILURE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_SUBSCRIPTIONIDINVALID] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_SUBSCRIPTIONIDINVALID", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_TIMEOUT] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_TIMEOUT", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_TOOMANYOPERATIONS] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_TOOMANYOPERATIONS", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_TOOMANYSUBSCRIPTIONS] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_TOOMANYSUBSCRIPTIONS", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_TYPEMISMATCH] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_TYPEMISMATCH", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_UIPHANDLEINVALID] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_UIPHANDLEINVALID", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_UNEXPECTEDERROR] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_UNEXPECTEDERROR", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_USERACCESSDENIED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_USERACCESSDENIED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_WAITINGFORINITIALDATA] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_WAITINGFORINITIALDATA", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_DOMINANTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_DOMINANTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_DEPENDENTVALUECHANGED", currentCulture);
            // The uncertain group follows the same rule. Each sub-status has its own text rather
            // than being formed from the general UNCERTAIN text plus a suffix.
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_NOCOMMUNICATIONLASTVALUE] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_NOCOMMUNICATIONLASTVALUE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_LASTUSABLEVALUE] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_LASTUSABLEVALUE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_SUBSTITUTEVALUE] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_SUBSTITUTEVALUE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_INITIALVALUE] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_INITIALVALUE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_SENSORNOTACCURATE] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_SENSORNOTACCURATE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_ENGINEERINGUNITSEXCEEDED] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_ENGINEERINGUNITSEXCEEDED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_SUBNORMAL] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_SUBNORMAL", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_DOMINANTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_DOMINANTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_UNCERTAIN_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_UNCERTAIN_DEPENDENTVALUECHANGED", currentCulture);
            
            //Fdi offline status codes
            localizedResources[ResourceKey.RES_FDI_OFFLINE_STATUSCODE_GOOD_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDI_OFFLINE_STATUSCODE_GOOD_DEPENDENTVALUECHANGED", currentCulture);
            // The offline variants are separate keys from the online codes above. Each offline
            // variant needs its own entry, even where the online code has the same suffix.
            localizedResources[ResourceKey.RES_FDI_OFFLINE_STATUSCODE_GOOD_EDITED] = _ResourceManager.GetString("RES_FDI_OFFLINE_STATUSCODE_GOOD_EDITED", currentCulture);
            localizedResources[ResourceKey.RES_FDI_OFFLINE_STATUSCODE_BAD_DOMINANTVALUECHANGED] = _ResourceManager.GetString("RES_FDI_OFFLINE_STATUSCODE_BAD_DOMINANTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDI_OFFLINE_STATUSCODE_BAD_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDI_OFFLINE_STATUSCODE_BAD_DEPENDENTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDI_OFFLINE_STATUSCODE_UNCERTAIN_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDI_OFFLINE_STATUSCODE_UNCERTAIN_DEPENDENTVALUECHANGED", currentCulture);

            //Fdi combined status codes
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_EDITED_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_EDITED_DEPENDENTVALUECHANGED", currentCulture);
            // Combined codes each have their own entry instead of being built by joining the texts
            // of the single codes. Every combination the UI can show must therefore be listed here
            // and present in the resource sets.
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_EDITED_DOMINANTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_EDITED_DOMINANTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_GOOD_EDITED_DOMINANTVALUECHANGED_DEPENDENTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_GOOD_EDITED_DOMINANTVALUECHANGED_DEPENDENTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_EDITED_OUTOFRANGE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_EDITED_OUTOFRANGE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_INITIALVALUE_OUTOFRANGE] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_INITIALVALUE_OUTOFRANGE", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFRANGE_DOMINANTVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_OUTOFRANGE_DOMINANTVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_OUTOFRANGE_DOMINANTVALUECHANGED_DEPENDENVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_OUTOFRANGE_DOMINANTVALUECHANGED_DEPENDENVALUECHANGED", currentCulture);
            localizedResources[ResourceKey.RES_FDISTATUSCODE_BAD_EDITED_OUTOFRANGE_DOMINANTVALUECHANGED_DEPENDENVALUECHANGED] = _ResourceManager.GetString("RES_FDISTATUSCODE_BAD_EDITED_OUTOFRANGE_DOMINANTVALUECHANGED_DEPENDENVALUECHANGED", currentCulture);

            //Graph Strings
            localizedResources[ResourceKey.RES_ZOOM_IN_TEXT] = _ResourceManager.GetString("RES_ZOOM_IN_TEXT", currentCulture);
            // These chart and graph texts go into the shared table. The line and gauge charts also
            // get the manager itself through the field in CreateUidChartView, so they can read
            // strings directly as well.
            localizedResources[ResourceKey.RES_ZOOM_OUT_TEXT] = _ResourceManager.GetString("RES_ZOOM_OUT_TEXT", currentCulture);
            localizedResources[ResourceKey.RES_ZOOM_RESET] = _ResourceManager.GetString("RES_ZOOM_RESET", currentCulture);
            localizedResources[ResourceKey.RES_TIME] = _ResourceManager.GetString("RES_TIME", currentCulture);
            localizedResources[ResourceKey.RES_X] = _ResourceManager.GetString("RES_X", currentCulture);
            localizedResources[ResourceKey.RES_Y] = _ResourceManager.GetString("RES_Y", currentCulture);
            localizedResources[ResourceKey.RES_KEYPOINT_X] = _ResourceManager.GetString("RES_KEYPOINT_X", currentCulture);
            localizedResources[ResourceKey.RES_KEYPOINT_Y] = _ResourceManager.GetString("RES_KEYPOINT_Y", currentCulture);
            localizedResources[ResourceKey.RES_KEYPOINTS_TEXT] = _ResourceManager.GetString("RES_KEYPOINTS_TEXT", currentCulture);
            localizedResources[ResourceKey.RES_SELECT_WAVEFORM] = _ResourceManager.GetString("RES_SELECT_WAVEFORM", currentCulture);
            localizedResources[ResourceKey.RES_EDIT_GRAPH_TEXT] = _ResourceManager.GetString("RES_EDIT_GRAPH_TEXT", currentCulture);
            #endregion
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>RootMenuView</returns>
        /// <seealso cref="RootMenuView"/>
        public override FrameworkElement CreateRootMenuView(IRootMenuViewModel viewModel)
        {
            // A new element is built on every call and nothing is cached, so two calls for the
            // same view model give two separate views. The view model is passed straight to the
            // constructor with no check here.
            return new RootMenuView(viewModel);
        }

        /// <summary>
        /// Maps the exact culture name to one of eight embedded resource sets in this assembly;
        /// each call creates a new manager. Only the listed region pairs match, so de-AT or en-GB
        /// fall to the default English set and not to German or to en-US by design of the language.
        /// A null culture fails at the culture.Name read with a NullReferenceException.
        /// </summary>
        private ResourceManager GetResourceManager(CultureInfo culture)
        {
            ResourceManager manager = null;
            switch(culture.Name)
            {
                case "en-US":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-EN", typeof(DefaultViewFactory).Assembly);
                    break;
                case "ru-RU":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-RU", typeof(DefaultViewFactory).Assembly);
                    break;
                case "zh-CN":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-ZH", typeof(DefaultViewFactory).Assembly);
                    break;
                case "fr-FR":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-FR", typeof(DefaultViewFactory).Assembly);
                    break;
                case "de-DE":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-DE", typeof(DefaultViewFactory).Assembly);
                    break;
                case "ja-JP":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-JA", typeof(DefaultViewFactory).Assembly);
                    break;
                case "es-ES":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-ES", typeof(DefaultViewFactory).Assembly);
                    break;
                case "it-IT":
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-IT", typeof(DefaultViewFactory).Assembly);
                    break;
                default:
                    // Any unlisted name ends up here. For example, "fr-CA" does not match "fr-FR"
                    // and gets the same English set as "en-US".
                    manager = new ResourceManager("Fdi.Ui.View.Resources.Resources-EN", typeof(DefaultViewFactory).Assembly);
                    break;
            }
            return manager;
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A RootMenuItemView.</returns>
        /// <seealso cref="RootMenuItemView"/>
        public override FrameworkElement CreateRootMenuItemView(IMenuItemViewModel viewModel)
        {
            // Takes the same IMenuItemViewModel type as CreateInLayoutMenuItemView. Whether the
            // item is shown as a root-menu item or an in-layout item depends only on which method
            // the caller uses.
            return new RootMenuItemView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A UidLayoutView.</returns>
        /// <seealso cref="UidLayoutView"/>
        public override FrameworkElement CreateUidLayoutView(IMenuLayoutViewModel viewModel)
        {
            // Takes the same IMenuLayoutViewModel type as CreateUidGroupView. The view type built
            // depends on which method is called, not on anything in the view model.
            return new UidLayoutView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A InLayoutMenuView.</returns>
        /// <seealso cref="InLayoutMenuView"/>
        public override FrameworkElement CreateInLayoutMenuView(IInLayoutMenuViewModel viewModel)
        {
            // Each call builds a new InLayoutMenuView; this factory neither tracks nor reuses the
            // elements it returns.
            return new InLayoutMenuView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A InLayoutMenuItemView.</returns>
        /// <seealso cref="InLayoutMenuItemView"/>
        public override FrameworkElement CreateInLayoutMenuItemView(IMenuItemViewModel viewModel)
        {
            // Counterpart of CreateRootMenuItemView for items placed inside a layout; both accept
            // the same argument type.
            return new InLayoutMenuItemView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A PluginView.</returns>
        /// <seealso cref="PluginView"/>
        public override FrameworkElement CreateUidPluginView(IPluginViewModel viewModel)
        {
            // The plugin view model goes to PluginView directly; unlike the line and gauge charts,
            // no resource manager is passed along.
            return new PluginView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A ImageView.</returns>
        /// <seealso cref="ImageView"/>
        public override FrameworkElement CreateUidImageView(IImageViewModel viewModel)
        {
            // Builds an ImageView from the image view model alone; no bitmaps from the localized
            // table are handed over here.
            return new ImageView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A TextView.</returns>
        /// <seealso cref="TextView"/>
        public override FrameworkElement CreateUidTextView(ITextViewModel viewModel)
        {
            // Builds a TextView from the text view model alone; the localized strings are not
            // handed over here.
            return new TextView(viewModel);
        }

        /// <summary>
        /// Creates an <see cref="ITabView"/> for the specified <see cref="UidLayoutSettings"/>.
        /// </summary>
        /// <param name="layoutSettings">Layout settings.</param>
        /// <returns>A TabView.</returns>
        /// <seealso cref="Fdi.Ui.View.LayoutViews.TabView"/>
        public override ITabView CreateUidTabView(UidLayoutSettings layoutSettings)
        {
            // The only method here that takes layout settings instead of a view model and returns
            // an ITabView rather than a FrameworkElement. The type is written with its full
            // namespace, so the LayoutViews TabView is the one built.
            return new Fdi.Ui.View.LayoutViews.TabView(layoutSettings);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A PageView.</returns>
        /// <seealso cref="PageView"/>
        public override FrameworkElement CreateUidPageView(IPageViewModel viewModel)
        {
            // Wraps the page view model in a new PageView on each call, with no check on the
            // argument.
            return new PageView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A GroupView.</returns>
        /// <seealso cref="GroupView"/>
        public override FrameworkElement CreateUidGroupView(IMenuLayoutViewModel viewModel)
        {
            // Same argument type as CreateUidLayoutView, but it builds a GroupView.
            return new GroupView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A chart view if the chart type is supported else null.</returns>
        public override FrameworkElement CreateUidChartView(IChartViewModel viewModel)
        {
            // Chooses the view class from viewModel.Type. WATERFALL, TRENDING and ORBIT share
            // AxisLineChart, METER gets GaugeControlView, and BAR and AMPLITUDE share BarChart;
            // any other value returns null, which callers must handle. Only the first two classes
            // receive the stored manager, so they get null if SetLocalizedResources has not run
            // yet, while BarChart gets the view model alone. For example, a METER model built
            // after SetLocalizedResources with "ja-JP" gets the Japanese resource set. A null
            // viewModel fails at the Type read.
            switch (viewModel.Type)
            {
                case ChartTypeT.WATERFALL:
                case ChartTypeT.TRENDING:
                case ChartTypeT.ORBIT:
                    return new AxisLineChart(viewModel, _ResourceManager);
                case ChartTypeT.METER:
                    return new GaugeControlView(viewModel, _ResourceManager);
                case ChartTypeT.BAR:
                case ChartTypeT.AMPLITUDE:
                    return new BarChart(viewModel);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A GraphView.</returns>
        /// <seealso cref="GraphView"/>     
        public override FrameworkElement CreateUidGraphView(IGraphViewModel viewModel)
        {
            // GraphView is built without the resource manager, unlike the line and gauge charts
            // above.
            return new GraphView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A ParameterView.</returns>
        /// <seealso cref="ParameterView"/>     
        public override FrameworkElement CreateUidParameterView(IParameterViewModelBase viewModel)
        {
            // Accepts the base parameter view model interface, so every parameter variant goes
            // through this one method and the same view class.
            return new ParameterView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A TableView.</returns>
        /// <seealso cref="TableView"/> 
        public override FrameworkElement CreateUidTableView(ITableViewModel viewModel)
        {
            // Written with its full namespace, so the Table namespace's TableView is the one
            // built; its rows come from CreateUidTableItemView.
            return new Fdi.Ui.View.LayoutViews.Table.TableView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A TableItemView.</returns>
        /// <seealso cref="TableItemView"/>
        public override FrameworkElement CreateUidTableItemView(IViewModelBase viewModel)
        {
            // Accepts the broad IViewModelBase, so any view model type can be passed to this
            // method without a cast.
            return new Fdi.Ui.View.LayoutViews.Table.TableItemView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A GridView.</returns>
        /// <seealso cref="GridView"/>
        public override FrameworkElement CreateUidGridView(IGridViewModel viewModel)
        {
            // Builds a GridView from the grid view model on each call; nothing is reused.
            return new GridView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>An ActionButtonView.</returns>
        /// <seealso cref="ActionButtonView"/>
        public override FrameworkElement CreateUidActionView(IActionViewModel viewModel)
        {
            // Action view models become an ActionButtonView; the view model is passed on
            // unchanged.
            return new ActionButtonView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A WindowButtonView.</returns>
        /// <seealso cref="WindowButtonView"/>
        public override FrameworkElement CreateUidWindowButtonView(IWindowButtonViewModel viewModel)
        {
            // Window button view models get their own WindowButtonView, separate from the
            // ActionButtonView built for plain actions.
            return new WindowButtonView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A UipActionAreaView.</returns>
        /// <seealso cref="UipActionAreaView"/>
        public override FrameworkElement CreateUidActionAreaView(IUipActionAreaViewModel viewModel)
        {
            // The action area view model is wrapped as a whole in one UipActionAreaView.
            return new UipActionAreaView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>A PendingActionView.</returns>
        /// <seealso cref="PendingActionView"/>
        public override FrameworkElement CreatePendingActionView(IPendingActionViewModel viewModel)
        {
            // Builds a new PendingActionView for each call; the PendingActionHelp image loaded
            // above is reached through the localized table, not passed here.
            return new PendingActionView(viewModel);
        }

        /// <summary>
        /// Creates a <see cref="FrameworkElement"/> for the specified <see cref="ViewModelBase"/>.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        /// <returns>The SingleLayoutItemWindowView for the viewmodel.</returns>
        /// <seealso cref="SingleLayoutItemWindowView"/>
        public override FrameworkElement CreateSingleLayoutItemWindowView(ISingleLayoutItemWindowViewModel viewModel)
        {
            // Builds a new SingleLayoutItemWindowView around the window view model, with no check
            // on the argument.
            return new SingleLayoutItemWindowView(viewModel);
        }
    }
}
