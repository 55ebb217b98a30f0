// A main electrical system of a panel: the fact sheet of one of its circuits.
global using ElectricalSystemGroup = FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.SystemFactSheet;
