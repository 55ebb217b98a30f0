// Callers name the checks "Assert" without importing Assertions (several through the MiriNor
// Revit BL namespace, which holds no Assert of its own).
global using Assert = Assertions.Assert;
