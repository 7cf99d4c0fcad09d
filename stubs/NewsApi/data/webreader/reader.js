// Web reader script of the publisher's servers on this machine: talks to the app's "App" bridge.
var pages = {};
function render(vm) { pages[vm.PageNumber] = vm; var el = document.getElementById('page-' + vm.PageNumber); if (!el) { el = document.createElement('section'); el.className = 'page'; el.id = 'page-' + vm.PageNumber; document.getElementById('pages').appendChild(el); } el.innerHTML = vm.Body; }
function pageContentLoaded(vm) { render(vm); }
function pagesContentLoaded(list) { list.forEach(render); }
function sectionContentLoaded(list) { list.forEach(render); }
function publicationOverviewReady(toc) { var h = document.getElementById('sections'); h.innerHTML = ''; toc.forEach(function (t) { var a = document.createElement('a'); a.textContent = t.Section || ('Pagina ' + t.PageNumber); a.onclick = function () { App.loadPageContentNative(String(t.PageNumber)); App.pageDetailShown(String(t.PageNumber)); }; h.appendChild(a); }); }
function sectionChanged(name) { document.body.setAttribute('data-section', name); }
function memoryWarning() { pages = {}; }
function pressedBackButton() { App.closePublication(); }
document.addEventListener('DOMContentLoaded', function () {
  JSON.parse(document.getElementById('preloaded-pages').textContent).forEach(render);
  App.documentLoaded();
  var n = parseInt(document.body.getAttribute('data-page-count'), 10), all = [];
  for (var i = 1; i <= n; i++) { all.push(i); }
  App.loadPagesContentNative(all.join(','));
});
