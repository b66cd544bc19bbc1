#pragma warning disable 108

namespace CHILKATMAILLib {
	
	
	/// <summary>
	/// Coclass interface of ChilkatEmailClass: it takes the default interface's Guid, and 'new'
	/// on it creates the registered component.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("E656B867-D82C-4462-A27D-EBE604EC3A48")]
	[System.Runtime.InteropServices.CoClass(typeof(ChilkatEmailClass))]
	public interface ChilkatEmail : IChilkatEmail {
	}
	
	
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("51A0888C-0170-44DE-8C2C-835BA870D06F")]
	[System.Runtime.InteropServices.CoClass(typeof(ChilkatEmailBundleClass))]
	public interface ChilkatEmailBundle : IChilkatEmailBundle {
	}
	
	
	/// <summary>
	/// Coclass interface of ChilkatMailManClass; it also carries the progress events.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("CCB7FB40-F4EC-4678-9202-52798DA78ABA")]
	[System.Runtime.InteropServices.CoClass(typeof(ChilkatMailManClass))]
	public interface ChilkatMailMan : IChilkatMailMan, _IChilkatMailManEvents_Event {
	}
	
	
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("3F83014A-354D-48C5-9CEB-781FD761E8D5")]
	[System.Runtime.InteropServices.CoClass(typeof(EmailFactoryClass))]
	public interface EmailFactory : IEmailFactory {
	}
	
	
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("7BA897B3-1B3F-4DDF-B0C7-E95575EDD1C5")]
	[System.Runtime.InteropServices.CoClass(typeof(BundleFactoryClass))]
	public interface BundleFactory : IBundleFactory {
	}
}
