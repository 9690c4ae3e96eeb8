// Stand-in for HundredMilesSoftware.UltraID3Lib, which no registry serves here. It holds only the
// members that clsPalestra calls and hands the reading and writing of the tags to TagLibSharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TagLib;

namespace HundredMilesSoftware.UltraID3Lib
{
    public enum FrameTypes { PictureFrame }

    public enum PictureTypes { CoverFront }

    public enum TextEncodingTypes { ISO88591 }

    public class UltraID3Exception : Exception
    {
        public UltraID3Exception(string pstrMensagem, Exception pobjErro) : base(pstrMensagem, pobjErro) { }
    }

    public class UltraID3
    {
        private TagLib.File _objArquivo;
        private readonly ID3v1Tag _objID3v1 = new ID3v1Tag();
        private readonly ID3v23Tag _objID3v23 = new ID3v23Tag();

        public ID3v1Tag ID3v1Tag
        {
            get { return _objID3v1; }
        }

        public ID3v23Tag ID3v23Tag
        {
            get { return _objID3v23; }
        }

        /// <summary>
        /// Opens the file as MPEG audio; a file that is not read as MP3 raises UltraID3Exception.
        /// </summary>
        public void Read(string pstrArquivo)
        {
            try
            {
                _objArquivo = TagLib.File.Create(pstrArquivo, "audio/mpeg", ReadStyle.Average);
            }
            catch (CorruptFileException ex)
            {
                throw new UltraID3Exception("Arquivo MP3 inválido: " + pstrArquivo, ex);
            }
        }

        /// <summary>
        /// Writes the ID3v1 tag, and the ID3v2.3 tag when its WriteFlag is set, into the file read.
        /// </summary>
        public void Write()
        {
            var objV1 = (TagLib.Id3v1.Tag)_objArquivo.GetTag(TagTypes.Id3v1, true);
            objV1.Title = _objID3v1.Title;
            objV1.Performers = new[] { _objID3v1.Artist };
            objV1.Album = _objID3v1.Album;
            objV1.Year = _objID3v1.Ano;

            if (_objID3v23.WriteFlag)
            {
                var objV2 = (TagLib.Id3v2.Tag)_objArquivo.GetTag(TagTypes.Id3v2, true);
                objV2.Version = 3;
                objV2.Title = _objID3v23.Title;
                objV2.Performers = new[] { _objID3v23.Artist };
                objV2.Album = _objID3v23.Album;
                objV2.Genres = new[] { _objID3v23.Genre };
                objV2.Comment = _objID3v23.Comments;
                objV2.Year = (uint)_objID3v23.Year;

                if (_objID3v23.Frames.RemoverImagens)
                    objV2.RemoveFrames("APIC");
                foreach (ID3PictureFrame objImagem in _objID3v23.Frames.Imagens)
                    objV2.AddFrame(objImagem.criarFrame());
            }

            try
            {
                _objArquivo.Save();
            }
            catch (CorruptFileException ex)
            {
                throw new UltraID3Exception("Não foi possível gravar as tags", ex);
            }
        }
    }

    public class ID3v1Tag
    {
        internal uint Ano;

        public string Title { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }

        public void SetYear(string pstrAno)
        {
            Ano = uint.Parse(pstrAno);
        }
    }

    public class ID3v23Tag
    {
        private readonly ID3v23FrameCollection _colFrames = new ID3v23FrameCollection();

        public string Title { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        public string Genre { get; set; }
        public string Comments { get; set; }
        public short Year { get; set; }
        public bool WriteFlag { get; set; }

        public ID3v23FrameCollection Frames
        {
            get { return _colFrames; }
        }
    }

    public class ID3v23FrameCollection
    {
        internal bool RemoverImagens;
        internal readonly List<ID3PictureFrame> Imagens = new List<ID3PictureFrame>();

        public void Remove(FrameTypes penuTipo)
        {
            if (penuTipo == FrameTypes.PictureFrame)
            {
                RemoverImagens = true;
                Imagens.Clear();
            }
        }

        public void Add(ID3PictureFrame pobjFrame)
        {
            Imagens.Add(pobjFrame);
        }
    }

    public class ID3PictureFrame
    {
        private readonly byte[] _bytImagem;
        private readonly string _strDescricao;

        public ID3PictureFrame(Bitmap pobjImagem, PictureTypes penuTipo, string pstrDescricao, TextEncodingTypes penuCodificacao)
        {
            // Only CoverFront and ISO-8859-1 are used, which are TagLib's FrontCover and Latin1.
            using (var objMemoria = new MemoryStream())
            {
                pobjImagem.Save(objMemoria, ImageFormat.Jpeg);
                _bytImagem = objMemoria.ToArray();
            }
            _strDescricao = pstrDescricao;
        }

        internal TagLib.Id3v2.Frame criarFrame()
        {
            var objImagem = new Picture(new ByteVector(_bytImagem));
            objImagem.Type = PictureType.FrontCover;
            objImagem.MimeType = "image/jpeg";
            objImagem.Description = _strDescricao;
            var objFrame = new TagLib.Id3v2.AttachmentFrame(objImagem);
            objFrame.TextEncoding = StringType.Latin1;
            return objFrame;
        }
    }
}
