/*
 * Page model that collects a maximum file size and a set of checked file-type codes, then gives
 * both to the bootstrapper as string variables when the user moves on. The view hands over its
 * list box through SetFileTypeList, and Next later reads the check boxes from that list's
 * ItemsSource, so the view has to do this before Next runs. Only the file size controls the Next
 * button; the file-type choice does not.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.UI.Pages;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public class DocumentSettingsViewModel : WizardViewModelBase
    {
        public DocumentSettingsViewModel(NBootstrapperApplication bootstrapper, string fFileSize)
            : base(bootstrapper)
        {
            _FileSize = fFileSize;
        }
        private string _FileSize;
        /// <summary>
        /// The view owns this list box. It is kept here only so that Next can read its check boxes.
        /// </summary>
        private ListBox lstFileType;

        public override string PageTitle
        {
            get { return "Döküman Servisi Ayarları"; }
        }

        public virtual string FileSizeLabel
        {
            get { return "Maksimum Dosya Boyutu  :"; }
        }
        public virtual string FileTypeLabel
        {
            get { return "Dosya Tipi Seçiniz  :"; }
        }


        public string FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
                // The Next check runs again on each edit, so clearing the size to blank or
                // whitespace disables the button at once.
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => _FileSize);
            }
        }

        public void SetFileTypeList(ListBox _lstFileType)
        {
            lstFileType = (ListBox)_lstFileType;

        }

        /// <summary>
        /// Builds one check box for a file type. The name is shown as text, the code goes into Tag
        /// for Next to read back, and the box starts checked.
        /// </summary>
        CheckBox GetFileType(string name,int FileTypeKod)
        {
            CheckBox ckBox = new CheckBox();
            TextBlock tBlock = new TextBlock();
            tBlock.Text = name;
            ckBox.Content = tBlock;
            ckBox.IsChecked = true;
            ckBox.Tag = FileTypeKod;
            return ckBox;
        }

        public ICommand ItemTemplatesCommand { get; private set; }
        protected override void Next()
        {          
          
            Bootstrapper.SetStringVariable("FileSize", FileSize);
            // ItemsSource is expected to be a List of CheckBox, and each checked box adds its Tag
            // code.
            List<CheckBox> l = (List<CheckBox>)lstFileType.ItemsSource;
            string FileType = "";
            foreach (CheckBox chk in l)
            {
                if (chk.IsChecked == true  )
                {
                    // Codes are joined with commas and no leading comma. With tags 1, 3 and 5
                    // checked the result is "1,3,5"; with none checked it stays empty.
                    if (FileType.CompareTo("") == 0)
                        FileType += chk.Tag.ToString();
                    else
                        FileType += "," + chk.Tag.ToString();
                }
            }
            Bootstrapper.SetStringVariable("FileType", FileType);
            
            // Base navigation runs only after both variables are stored.
            base.Next();
        }

        /// <summary>
        /// Moves forward without writing either variable.
        /// </summary>
        protected void NextWithOutSetProperty()
        {
            base.Next();
        }

        public override void PageSelected()
        {
            CheckNextButtonEnabled();
        }

        /// <summary>
        /// Only the size decides here. Null, empty or whitespace disables Next, and the file-type
        /// list plays no part.
        /// </summary>
        private void CheckNextButtonEnabled()
        {
            if (string.IsNullOrWhiteSpace(FileSize))
                NextButtonEnabled = false;
            else
                NextButtonEnabled = true;
        }

        public override bool ShowInRepairMode()
        {
            return false;
        }

        public override bool ShowInUninstallMode()
        {
            return false;
        }

        public override bool ShowInModifyMode()
        {
            return false;
        }

        public override bool ShowInWizard()
        {
            return false;
        }

    }
    public class FeatureModeCustomViewModel : FeatureModeViewModel
    {
       

        public FeatureModeCustomViewModel(NBootstrapperApplication bootstrapper) : base(bootstrapper)
        {
        }

       
    }
}
