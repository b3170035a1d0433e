global using StatusCode = Melvonor.Epm.AddressSpaceModel.Status;
