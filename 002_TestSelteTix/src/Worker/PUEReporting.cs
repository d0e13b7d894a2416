// frmDataCenters.cs imports PUEReporting (the report window's namespace, 003_PUEReporting) and uses
// nothing from it; this declaration lets the import resolve while that project is not referenced.
namespace PUEReporting
{
}
