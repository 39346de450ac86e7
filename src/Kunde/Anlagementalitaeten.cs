/*
 * Two zero-based enums: Sicherheit through Chance is 0–4, and Familie through Vererbbar is 0–3.
 */
namespace Alnolin.Agenta.Kunde;

public enum Anlagementalitaeten
{
  Sicherheit,
  Stabilitaet,
  Balance,
  Wachstum,
  Chance
}

public enum Prios
{
  Familie,
  Dritte,
  Beschraenkt,
  Vererbbar
}
