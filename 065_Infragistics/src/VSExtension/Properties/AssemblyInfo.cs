using Infragistics;

// The resources that SR reads its strings and images from.
[assembly: StringResourceLocation("Infragistics.VSExtension.Resources")]
