// The plug-in names the program's common library by its other name, and its helpers as Utils.
global using SYRAVIA_Common = MCM_Common;
global using Utils = MCM_Common.Utils;
