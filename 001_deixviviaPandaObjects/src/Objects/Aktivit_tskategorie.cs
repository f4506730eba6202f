/*
 * Empty class declaring IAktivitätskategorie while adding no members to AktivitätskategorieBase.
 */
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Aktivitätskategorie : AktivitätskategorieBase, IAktivitätskategorie
    {
    }
}
