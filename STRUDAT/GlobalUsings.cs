// The data structs are the namespace STRUDAT.Strukturen; code that imports only STRUDAT names them
// Strukturen.X, so the name Strukturen stands for that namespace in every file.
global using Strukturen = STRUDAT.Strukturen;
