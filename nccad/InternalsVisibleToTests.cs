// The test project (tests/CadCam.Tests.csproj) calls the program's internal classes directly
// (Bearbeiten, Umwandlung, HPGLImportExport ...).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CadCam.Tests")]
