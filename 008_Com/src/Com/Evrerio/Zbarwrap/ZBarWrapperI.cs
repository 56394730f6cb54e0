/*
 * Declares the Java listener type that StartScanner takes as its last argument, with one
 * no-argument callback and one string callback.
 */
using System;
using Android.Runtime;

namespace Com.Evrerio.Zbarwrap {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evrerio.zbarwrap']/interface[@name='ZBarWrapperI']"
	[Register ("com/evrerio/zbarwrap/ZBarWrapperI", "", "Com.Evrerio.Zbarwrap.IZBarWrapperIInvoker")]
	public interface IZBarWrapperI : global::Android.Runtime.IJavaObject {
	
		[Register ("barcodeCanceled", "()V", "GetBarcodeCanceledHandler:Com.Evrerio.Zbarwrap.IZBarWrapperIInvoker, ZBarBindingLib")]
		void BarcodeCanceled ();
	
		/// <summary>
		/// The Java string argument reaches implementations as a managed string.
		/// </summary>
		[Register ("barcodeRead", "(Ljava/lang/String;)V", "GetBarcodeRead_Ljava_lang_String_Handler:Com.Evrerio.Zbarwrap.IZBarWrapperIInvoker, ZBarBindingLib")]
		void BarcodeRead (string p0);
	
	}
}
