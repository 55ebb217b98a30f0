// Namespaces MultiLanguageText imports but that hold none of the types it uses; declared here so
// those using directives resolve.
namespace CBLGLOBMCLAJFHCNAPKHBMCEEOIOCCPMDIPE.CALVARA.CJFDFIANMDEFBLMOKPJDDAGAMAICBNOOBFIP { }
namespace CBLGLOBMCLAJFHCNAPKHBMCEEOIOCCPMDIPE.CALVARA.GNLJGPCCBHABOPODHDIIFDFJDIFCNJNMGBOA { }
