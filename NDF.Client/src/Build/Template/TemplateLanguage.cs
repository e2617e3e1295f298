namespace NDF.Client.Build.Template
{
    /// <summary>The programming language of a project template.</summary>
    public enum TemplateLanguage
    {
        CSharp,
        VisualBasic
    }
}
