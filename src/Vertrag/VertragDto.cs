/*
 * Declares six subclasses of ZinsprodukteDto that add no members and differ only by their type.
 */
using Alnolin.Agenta.Shared;

namespace Alnolin.Agenta.Vertrag
{
	public class FWPDto : ZinsprodukteDto
	{
	}

	public class KASDto : ZinsprodukteDto
	{
	}

	public class KTODto : ZinsprodukteDto
	{
	}

	public class PFDto : ZinsprodukteDto
	{
	}

	public class SPADto : ZinsprodukteDto
	{
	}

	public class TGDto : ZinsprodukteDto
	{
	}
}
