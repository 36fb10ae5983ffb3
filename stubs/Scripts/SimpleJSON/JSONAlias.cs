// Files that import both SimpleJSON and PmangPlus.Unity (LoginManager.cs, SettingLinkAccountPopup.cs) call
// JSON.Parse: both namespaces have a JSON class, and this alias picks SimpleJSON's for the whole client.
global using JSON = SimpleJSON.JSON;
