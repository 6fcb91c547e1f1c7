/*
 * Drives the scientist character panel: the tutorial popup that shows once per section, its
 * appearance on the race result panels and the door it opens, and the customising of hair, face
 * and colours with saving and reset through PlayerPrefs. The Cientista helper fills every public
 * List<Button> field by reflection, so a new field of that type is wired without further changes.
 * The Ativos helper turns a list of objects into the indices of the active ones, and the tests
 * compare those indices with the expected choices.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PersonagemTests : Cena
{
    // The scientist's panel: 16 tutorial sections (all closed), eight of each part and colour
    // swatch, the swatch colours grey levels 0, 10, 20...
    static Painel_Personagem Cientista()
    {
        var cientista = Listas(Ligar(Desligado<Painel_Personagem>()), 8);
        // GetFields with no flags returns only public fields, so lists kept in non-public fields
        // stay unset.
        foreach (var campo in typeof(Painel_Personagem).GetFields())
        {
            if (campo.FieldType == typeof(List<Button>))
                campo.SetValue(cientista, Enumerable.Range(0, 8).Select(i =>
                {
                    var imagem = Com<Image>(campo.Name + i);
                    // The grey level 10 × i differs by index, so a copied colour tells which
                    // swatch was used; swatch 2, for example, is (20, 20, 20).
                    imagem.color = new Color32((byte)(10 * i), (byte)(10 * i), (byte)(10 * i), 255);
                    return imagem.gameObject.AddComponent<Button>();
                }).ToList());
            else if (campo.Name.StartsWith("AbrePrimeiraVez")) ((GameObject)campo.GetValue(cientista)).SetActive(false);
        }
        // The texts are numbered from 1, so section 3 shows list entry 2, "Dica 3".
        cientista.TextoTutorial = Enumerable.Range(1, 16).Select(i => "Dica " + i).ToList();
        cientista.PainelPersonagem.SetActive(false);
        cientista.Painel_VitoriaDerrota.ForEach(p => p.SetActive(false));
        cientista.porta = Desligado<Cards_Eras>();
        // This Animator is the one whose AbrirPorta bool the first test reads.
        cientista.porta.porta = cientista.porta.gameObject.AddComponent<Animator>();
        cientista.gameObject.SetActive(true);
        return cientista;
    }

    [Fact]
    public void J25_painel_do_tutorial_aparece_uma_vez_por_secao()
    {
        var cientista = Cientista();
        Host.Frame();
        Assert.False(cientista.PainelPersonagem.activeSelf);

        cientista.AbrePrimeiraVez3.SetActive(true);
        Host.Frame();
        Assert.True(cientista.PainelPersonagem.activeSelf);
        Assert.Equal("Dica 3", cientista.InformaTutorial.text);
        // Closing saves the section number under a two-digit key, painelsalvo03 = 3, marking the
        // section as seen so it does not open again.
        cientista.FecharPainel();
        Host.Frame();
        Assert.False(cientista.PainelPersonagem.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("painelsalvo03"));

        // The scientist shows on the race result panels; section 6 seen opens the security door.
        cientista.Painel_VitoriaDerrota[1].SetActive(true);
        // Section 6 counted as seen is what opens the door.
        cientista.PainelAtual6 = 6;
        Host.Frame();
        Assert.True(cientista.CientistaCorrida.activeSelf);
        Assert.True(cientista.porta.porta.GetBool("AbrirPorta"));
    }

    [Fact]
    public void J26_personalizar_o_cientista_salvar_e_resetar()
    {
        var cientista = Cientista();
        Host.Frame();
        // With nothing saved, hair style 0 is the only one shown.
        Assert.Equal(new[] { 0 }, Ativos(cientista.TipoDeCabelo));

        cientista.PartesCorpo(1);
        Assert.Equal(new[] { 1 }, Ativos(cientista.PartesGerais));
        // The chosen part button takes the tint (100, 210, 120).
        Assert.Equal((Color)new Color32(100, 210, 120, 255), cientista.Bt_PartesGerais[1].image.color);

        // Previews: hair by the arrows (0 back to 7, then 0, 1), face 3, colours 2, 4 and 5.
        cientista.DecrementaCabelo();
        Host.Frame();
        // Decrementing from 0 wraps to the last of the eight styles, 7. The two increments below
        // then go 7 → 0 → 1.
        Assert.Equal(new[] { 7 }, Ativos(cientista.TipoDeCabelo));
        cientista.EncrementaCabelo();
        cientista.EncrementaCabelo();
        cientista.ParteRosto(3);
        cientista.NumeroCorCabelo(2);
        cientista.NumeroPeleCor(4);
        cientista.NumeroJalecoCor(5);
        Host.Frame();
        Assert.Equal(new[] { 1 }, Ativos(cientista.TipoDeCabelo));
        Assert.Equal(new[] { 1 }, Ativos(cientista.TrocaCabeloCientistaCorrida));
        Assert.Equal(new[] { 3 }, Ativos(cientista.TrocaRostoCientistaJogo));
        // The choices also reach the race and game copies of the scientist and the security-scene
        // hair image.
        Assert.Equal(cientista.CoresCabelos[2].image.color, cientista.ImageCabeloCientistaSeguranca3[7].color);
        Assert.Equal(cientista.CoresPeles[4].image.color, cientista.ImagePele[0].color);
        Assert.Equal(cientista.CoresJalecos[5].image.color, cientista.ImageJaleco[4].color);

        cientista.SalvarPersonagem();
        Host.Frame();
        Assert.True(cientista.Salvamento.activeSelf);
        // Saved values are the preview choices, in order: hair 1, face 3, hair colour 2, skin 4,
        // coat 5.
        Assert.Equal(new[] { 1, 3, 2, 4, 5 }, new[] { "EscolhaCabelo", "EscolhaRosto", "EscolhaCorCabelo", "EscolhaCorPele", "EscolhaCorJaleco" }.Select(k => PlayerPrefs.GetInt(k)));
        Host.Frame(60);
        // The Salvamento notice hides itself within 60 frames, and the saved hair stays.
        Assert.False(cientista.Salvamento.activeSelf);
        Assert.Equal(new[] { 1 }, Ativos(cientista.TipoDeCabelo));

        cientista.ResetarPersonagem();
        Host.Frame();
        // Reset returns hair, face and skin to index 0.
        Assert.Equal(new[] { 0 }, Ativos(cientista.TipoDeCabelo));
        Assert.Equal(new[] { 0 }, Ativos(cientista.TrocaRostoCientistaPersonaliza));
        Assert.Equal(cientista.CoresPeles[0].image.color, cientista.ImagePele[0].color);
    }

    /// <summary>
    /// Returns { 1 } when only the second object is active, or an empty array when none is.
    /// </summary>
    static int[] Ativos(List<GameObject> objetos) =>
        Enumerable.Range(0, objetos.Count).Where(i => objetos[i].activeSelf).ToArray();
}
