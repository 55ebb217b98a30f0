// Names the configurator's files give to one thing each: every alias points at the class that
// does that job.
global using ITranslationDictionary = Melvemex.FunctionLibrary.Localization.Core.ITranslationManager;
