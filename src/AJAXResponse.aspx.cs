/*
 * Answers an AJAX request by serializing an anonymous object of sample values to JSON and writing
 * it as the whole response when "what" is "date"; any other request gets an empty, uncached reply.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using JSON;
using JSONTestGUI;

namespace JSONTestWeb
{
	public class AJAXResponse : System.Web.UI.Page
	{
		/// <summary>
		/// Compared against the "parameter" request value to turn on marked-field-only output.
		/// </summary>
		public static string MarkedFields = "MarkedFields";
		
		protected HtmlForm form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			string	Method		= Request [ "what" ];
			
			// A negative expiry marks the reply as already stale, so browsers refetch on each
			// call.
			Response . Expires = -1 ;
			if ( Method == "date" )
			{
				DateTime	Now		= DateTime . Now ;
				string		Str		= "\\some ' \" string" ;
				float		Float	= 2.3f ;
				JSONTest2	MySelf	= new JSONTest2 ( ) ;
				// Four slots but three filled; index 3 stays null.
				JSONTest2 [ ]	Array	= new JSONTest2 [ 4 ] ;
				Array [ 0 ]	= new JSONTest2 ( ) ;
				Array [ 1 ]	= new JSONTest2 ( ) ;
				Array [ 2 ]	= new JSONTest2 ( ) ;
				string	Out = JSONGenerator . GetJSONRepresentation
							( 
								new {
										a = Now,
										b = Str,
										c = ( string ) null,
										d = Float,
										e = MySelf,
										f = Array
									},
								Request [ "parameter" ] == MarkedFields
								? OnlyMarkedFields . On
								: OnlyMarkedFields . Off,
								Compressed . Off
							) ;
				Response.Write ( Out ) ;
			}
			// Ending here keeps the page's markup from following the JSON.
			Response.End ( ) ;
		}
	}
}
