/*
 * Builds a MetroWindow's resource dictionary from MahApps.Metro style dictionaries and one style
 * dictionary from this setup assembly. The constructor applies a theme straight away. SetTheme
 * loads every dictionary once per window instance, then merges them into one new dictionary. The
 * common styles go first, then the base (light or dark) and the accent colour that the theme value
 * picks, then the checkbox styles. The result replaces the window's Resources. The theme is fixed
 * at construction, because SetTheme is private and only the constructor calls it.
 */
using System;
using MahApps.Metro.Controls;
using System.Windows;

namespace Dorlevel.Common.Setup.UI
{
    public class NMetroWindow : MetroWindow
    {
        #region Uri tanımları

        /// <summary>
        /// Accent colour dictionaries from the MahApps.Metro assembly, written as
        /// referenced-assembly pack URIs; SetTheme merges exactly one of these for each listed
        /// theme.
        /// </summary>
        private static readonly Uri _greenThemeUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/Green.xaml");

        private static readonly Uri _blueThemeUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/Blue.xaml");

        private static readonly Uri _orangeThemeUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/Orange.xaml");

        private static readonly Uri _redThemeUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/Red.xaml");

        private static readonly Uri _purpleThemeUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/Purple.xaml");

        /// <summary>
        /// Colours, fonts and control styles, merged under every theme whatever accent is chosen.
        /// </summary>
        private static readonly Uri _coloursUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Colors.xaml");

        private static readonly Uri _fontsUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Fonts.xaml");

        private static readonly Uri _controlsUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Controls.xaml");

        /// <summary>
        /// Light and dark base dictionaries; a theme name without the Dark suffix selects the light
        /// one.
        /// </summary>
        private static readonly Uri _baseLighThemetUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/BaseLight.xaml");

        private static readonly Uri _baseDarkThemeUri =
            new Uri("pack://application:,,,/MahApps.Metro;component/Styles/Accents/BaseDark.xaml");

        private static readonly Uri _animatedTabUri =
            new Uri(
                "pack://application:,,,/MahApps.Metro;component/Styles/Controls.AnimatedTabControl.xaml");

        /// <summary>
        /// The only dictionary loaded from the setup assembly itself rather than from
        /// MahApps.Metro.
        /// </summary>
        private static readonly Uri _checkboxUri =
            new Uri(
                "pack://application:,,,/Dorlevel.Common.Setup;component/Styles/controls.featurecheckbox.xaml");

        #endregion

        #region resource dictionary tanimamalri

        /// <summary>
        /// Loaded dictionaries are kept per window instance; only their URIs are static.
        /// </summary>
        private ResourceDictionary _rdColours;
        private ResourceDictionary _rdFonts;
        private ResourceDictionary _rdControls;

        private ResourceDictionary _rdBaseLight;
        private ResourceDictionary _rdBaseDark;

        private ResourceDictionary _rdAccentBlue;
        private ResourceDictionary _rdAccentGreen;
        private ResourceDictionary _rdAccentOrange;
        private ResourceDictionary _rdAccentRed;
        private ResourceDictionary _rdAccentPurple;

        private ResourceDictionary _rdCheckBox;

        private ResourceDictionary _animatedTab;

        #endregion         

        /// <summary>
        /// Guards InitializeResourceDictionaries so the XAML behind each URI is loaded at most once
        /// per instance.
        /// </summary>
        private bool _resourceDictionariesInitialized;

        /// <summary>
        /// A window built without a theme argument gets the dark base with the red accent.
        /// </summary>
        public NMetroWindow()
            : this(NWizardTheme.RedDark)
        {
        }
        /// <summary>
        /// Themanin değeri default red seçili geliyor
        /// </summary>
        /// <param name="theme"></param>
        public NMetroWindow(NWizardTheme theme)
        {
            // Runs inside the constructor, so the resources are in place before a derived
            // constructor's body runs.
            SetTheme(theme);
        }

        /// <summary>
        /// Temalarda kullanilacak olan ve gerekli olan
        /// resource dictionynarylerini userControl initalize edilirken
        /// initialilze edilir.
        /// </summary>
        private void InitializeResourceDictionaries()
        {
            // Assigning Source loads and parses the referenced XAML at that moment, so a missing
            // resource throws here and the window fails to construct.
            _rdColours = new ResourceDictionary();
            _rdColours.Source = _coloursUri;
            _rdFonts = new ResourceDictionary();
            _rdFonts.Source = _fontsUri;
            _rdControls = new ResourceDictionary();
            _rdControls.Source = _controlsUri;

            _rdBaseLight = new ResourceDictionary();
            _rdBaseLight.Source = _baseLighThemetUri;
            _rdBaseDark = new ResourceDictionary();
            _rdBaseDark.Source = _baseDarkThemeUri;

            _rdAccentBlue = new ResourceDictionary();
            _rdAccentBlue.Source = _blueThemeUri;
            _rdAccentGreen = new ResourceDictionary();
            _rdAccentGreen.Source = _greenThemeUri;
            _rdAccentOrange = new ResourceDictionary();
            _rdAccentOrange.Source = _orangeThemeUri;
            _rdAccentRed = new ResourceDictionary();
            _rdAccentRed.Source = _redThemeUri;
            _rdAccentPurple = new ResourceDictionary();
            _rdAccentPurple.Source = _purpleThemeUri;

            _rdCheckBox = new ResourceDictionary();
            _rdCheckBox.Source = _checkboxUri;
            _animatedTab = new ResourceDictionary();
            _animatedTab.Source = _animatedTabUri;

            // Set only after all thirteen dictionaries have loaded; if any load throws, the flag
            // stays false.
            _resourceDictionariesInitialized = true;
        }
        /// <summary>
        /// Tema set edilmesi için çağırılacak methodd.
        /// </summary>
        /// <param name="theme"></param>
        private void SetTheme(NWizardTheme theme)
        {
            if (!_resourceDictionariesInitialized)
            {
                InitializeResourceDictionaries();
            }

            // A fresh container is built on every call; the loaded dictionaries are merged into it
            // rather than copied.
            var resourceDictionary = new System.Windows.ResourceDictionary();
            resourceDictionary.MergedDictionaries.Add(_rdColours);
            resourceDictionary.MergedDictionaries.Add(_rdFonts);
            resourceDictionary.MergedDictionaries.Add(_rdControls);
            // WPF searches merged dictionaries from last to first, so anything added after these
            // four can override their keys.
            resourceDictionary.MergedDictionaries.Add(_animatedTab);

            // Each case adds a base and then an accent, so the accent's keys win over the base's.
            // For example, BlueDark merges BaseDark and then Blue. A value outside these cases
            // adds neither, leaving only the common and checkbox styles.
            switch (theme)
            {
                case NWizardTheme.Blue:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseLight);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentBlue);
                    break;

                case NWizardTheme.BlueDark:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseDark);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentBlue);
                    break;
                case NWizardTheme.Green:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseLight);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentGreen);
                    break;
                case NWizardTheme.GreenDark:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseDark);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentGreen);
                    break;
                case NWizardTheme.Orange:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseLight);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentOrange);
                    break;
                case NWizardTheme.OrangeDark:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseDark);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentOrange);
                    break;
                case NWizardTheme.Purple:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseLight);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentPurple);
                    break;
                case NWizardTheme.PurpleDark:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseDark);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentPurple);
                    break;
                
                case NWizardTheme.RedDark:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseDark);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentRed);
                    break;

                case NWizardTheme.Red:
                    resourceDictionary.MergedDictionaries.Add(_rdBaseLight);
                    resourceDictionary.MergedDictionaries.Add(_rdAccentRed);
                    break;
            }

            // Added last so its keys take precedence over every MahApps.Metro dictionary merged
            // before it.
            resourceDictionary.MergedDictionaries.Add(_rdCheckBox);
            // Replaces the window's whole resource dictionary instead of adding to the existing
            // one.
            this.Resources = resourceDictionary;

        }
    }
}
