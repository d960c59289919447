// The host's part: what the VEOS component framework and the protection tool do with this assembly.
Example.ProtectionPart.Run();
Example.ComponentPart.Run();
