/*
 * Reworks the child markup of elements marked b2e-input-control through an HtmlAgilityPack
 * document. Process renders the children, loads them into _htmlDoc, lets the display state decide
 * whether to lock the form, and writes the markup back as the element's content. Locking adds
 * disabled to every element whose class contains control-form, and adds hidden to the class of the
 * personal-info-btn-group element.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using ObreVio.Objects.Enums;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace ObreVio.B2E.UI.TagHelpers
{
    [HtmlTargetElement(Attributes = AttributeName)]
    public class B2EPersonalInformationDisplayTagHelper : TagHelper
    {
        private const string AttributeName = "b2e-input-control";

        private HtmlDocument _htmlDoc;

        private readonly string inputElementSelector = "//*[contains(@class,'control-form')]";
        private readonly string formActionBtnGroupId = "personal-info-btn-group";

        public B2EPersonalInformationDisplayTagHelper()
        {
            _htmlDoc = new HtmlDocument();
        }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);

            // The child content is awaited synchronously, so the document is loaded before any
            // change is made.
            _htmlDoc.LoadHtml(output.GetChildContentAsync().Result.GetContent());

            B2EPersonalInformationDisplayEnum displayState = B2EPersonalInformationDisplayEnum.ReadOnly;

            switch (displayState)
            {
                // A pending approval locks the form: the inputs are disabled and the action
                // buttons are hidden.
                case B2EPersonalInformationDisplayEnum.PendingApproval:
                    DisableForm();
                    break;
                case B2EPersonalInformationDisplayEnum.ApprovalRequired:

                    var isSupervisor = true;

                    if (isSupervisor)
                        DisableForm();

                    break;
                default:
                    break;
            }

            output.Content.SetHtmlContent(_htmlDoc.DocumentNode.OuterHtml);
        }

        private void DisableForm()
        {
            DisableFormInputElements();
            HideFormActionButtons();
        }

        private void DisableFormInputElements()
        {
            // SelectNodes returns null when nothing matches, so the markup needs at least one
            // control-form element when the form is locked.
            var formInputElements = _htmlDoc.DocumentNode.SelectNodes(inputElementSelector);

            foreach (var formInputElement in formInputElements)
            {
                AddAttribute(formInputElement, "disabled", "disabled");
            }
        }

        private void HideFormActionButtons()
        {
            var formActionButtsGroup = _htmlDoc.GetElementbyId(formActionBtnGroupId);

            AddAttribute(formActionButtsGroup, "class", "hidden");
        }

        /// <summary>
        /// Appends to an existing value with a space, so class 'btn-group' becomes 'btn-group
        /// hidden'. A missing attribute is created with the given value.
        /// </summary>
        private void AddAttribute(HtmlNode node, string attributeName, string attributeValue )
        {
            var attribute = node.Attributes[attributeName];

            if (attribute == null)
            {
                node.Attributes.Add(attributeName, attributeValue);
            }
            else
                attribute.Value = $"{attribute.Value} {attributeValue}";
        }
    }
}
