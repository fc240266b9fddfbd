namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{

} // NorveVia.UI.Platform.Services.Tasks.Statistics
