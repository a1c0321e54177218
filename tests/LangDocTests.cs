using System;
using System.IO;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Xunit;

using Library;
using WebPage;

namespace WebPage.Tests
{
		//========================
		public class LangDocTests
		{
				public HtmlForm form;
				public Label label;
				public Button button;
				public LangStrTable table;

				public LangDocTests()
				{
						form = (HtmlForm)FormTests.Make( new HtmlForm(), "Form1" );
						label = (Label)FormTests.Make( new Label(), "LabelName" );
						button = (Button)FormTests.Make( new Button(), "ButtonSave" );
						label.Text = "Name";
						button.Text = "Save";
						form.Controls.Add( label );
						// The button sits in a panel with no ID, so saving and loading must look
						// below controls that carry no text.
						form.Controls.Add( new Panel() );
						form.Controls[1].Controls.Add( button );

						table = new LangStrTable();
						table["Saved"] = "Saved.";
						table["Missing"] = "Missing value.";
				}

				[Fact]
				public void SaveWritesEnglishFileAndKeepsOtherElements()
				{
						// The folder path ends with a separator because the file name is joined
						// straight onto it.
						string r_path = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() ) + Path.DirectorySeparatorChar;
						Directory.CreateDirectory( r_path );
						string fspec = r_path + "Form1_en-us.XML";

						LangDoc.Save( form, table, r_path );
						string the_text = File.ReadAllText( fspec );
						// The carriage returns are removed so either line ending passes. LabelName
						// sits under Language and Form1, so indenting two spaces per level puts it
						// four spaces in.
						Assert.Contains( "\n    <LabelName>Name</LabelName>", the_text.Replace( "\r", String.Empty ) );
						Assert.Contains( "<ButtonSave>Save</ButtonSave>", the_text );
						Assert.Contains( "<LangTable>", the_text );
						Assert.Contains( "<Missing>Missing value.</Missing>", the_text );

						// An extra Form2 element is added before the closing Language tag. The
						// second save must then replace only Form1's element and keep this one.
						File.WriteAllText( fspec, the_text.Replace( "</Language>", "<Form2><Title>Kept</Title></Form2></Language>" ) );
						label.Text = "Full name";
						LangDoc.Save( form, table, r_path );
						the_text = File.ReadAllText( fspec );
						Assert.Contains( "<LabelName>Full name</LabelName>", the_text );
						Assert.DoesNotContain( "<LabelName>Name</LabelName>", the_text );
						Assert.Contains( "<Title>Kept</Title>", the_text );
						Directory.Delete( r_path, true );
				}

				[Fact]
				public void LoadSetsTranslatedTexts()
				{
						// The Spanish texts come from the language resource embedded in the
						// WebPage.Tests assembly.
						LangDoc.Load( form, table, "WebPage.Tests", "es-mx" );
						Assert.Equal( "Nombre", label.Text );
						Assert.Equal( "Guardar", button.Text );
						Assert.Equal( "Guardado.", table["Saved"] );
						Assert.Equal( "Falta un valor.", table["Missing"] );
				}

				[Fact]
				public void LoadOfEnglishOrMissingLanguageChangesNothing()
				{
						// English, a language without a file, and an assembly that does not exist
						// must each leave every text as it was and not throw.
						LangDoc.Load( form, table, "WebPage.Tests", "en-us" );
						LangDoc.Load( form, table, "WebPage.Tests", "fr-fr" );
						LangDoc.Load( form, table, "NoSuchAssembly", "es-mx" );
						Assert.Equal( "Name", label.Text );
						Assert.Equal( "Save", button.Text );
						Assert.Equal( "Saved.", table["Saved"] );
				}
		}
}
