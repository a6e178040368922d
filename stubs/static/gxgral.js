// Client stand-in for the generated client runtime (not available): shows the body, draws each
// grid from its hidden ...ContainerData, fires events on the event route (a JSON POST to the page)
// and applies the answer: field values, messages, grids, then the commands (redirect, popup,
// refresh). A popup page returns its values into the opener's fields, which then refreshes.
var gx = (function () {
  var waiting = false, pendingRefresh = false, popupReturns = [];
  function form() { return document.getElementById('MAINFORM'); }

  function values() {
    var v = {};
    Array.prototype.forEach.call(form().elements, function (el) { if (el.name) v[el.name] = el.value; });
    return v;
  }

  function setValue(name, value) {
    var els = document.getElementsByName(name);
    if (!els.length) {
      var h = document.createElement('input');
      h.type = 'hidden'; h.name = h.id = name;
      form().appendChild(h);
      els = [h];
    }
    Array.prototype.forEach.call(els, function (el) { el.value = value; el.gxOld = value; });
  }

  function el(tag, attrs, text) {
    var e = document.createElement(tag);
    for (var k in attrs) e.setAttribute(k, attrs[k]);
    if (text) e.textContent = text;
    return e;
  }

  function drawGrid(data) {
    var div = document.getElementById(data.GridName + 'ContainerDiv');
    if (!div) return;
    var table = el('table', { 'class': data.Class || 'Grid' });
    data.Rows.forEach(function (row) {
      var tr = el('tr', {});
      row.forEach(function (cell) {
        var td = el('td', cell.visible ? {} : { style: 'display:none' });
        if (cell.type === 'bitmap') td.appendChild(el('img', { src: cell.value, alt: cell.title, title: cell.title, 'data-gx-evt': cell.evt, style: 'cursor:pointer' }));
        else td.appendChild(el('span', {}, cell.text));
        td.appendChild(el('input', { type: 'hidden', name: cell.name, value: cell.value }));
        tr.appendChild(td);
      });
      table.appendChild(tr);
    });
    var paging = el('div', { 'class': 'GridPaging' }), grid = data.GridName.toUpperCase();
    [['|<', 'FIRSTPAGE'], ['<', 'PREVPAGE'], ['>', 'NEXTPAGE'], ['>|', 'LASTPAGE']].forEach(function (p) {
      paging.appendChild(el('input', { type: 'button', value: p[0], 'data-gx-evt': 'E' + grid + '_' + p[1] + '.' }));
    });
    div.innerHTML = '';
    div.appendChild(table);
    div.appendChild(paging);
  }

  function showMessages(messages) {
    var viewer = document.getElementById('gxErrorViewer');
    if (!viewer) return;
    viewer.innerHTML = '';
    messages.forEach(function (m) {
      viewer.appendChild(el('span', { 'class': m.type === 1 ? 'gx-error-message' : 'gx-warning-message', 'data-att': m.att }, m.text));
      viewer.appendChild(el('br', {}));
    });
  }

  // "EENTER.0001" is the event ENTER on row 0001; "E'AGREGAR'." a form event.
  function fire(evt) {
    var s = evt.replace(/^E/, ''), i = s.lastIndexOf('.');
    return post(s.substring(0, i), s.substring(i + 1));
  }

  function post(name, row) {
    return fetch(location.pathname, {
      method: 'POST', credentials: 'same-origin', headers: { 'Content-Type': 'application/json' },
      body: JSON.stringify({ event: name, row: row, values: values() })
    }).then(function (r) { return r.json(); }).then(apply);
  }

  function apply(a) {
    Object.keys(a.hiddens).forEach(function (k) { setValue(k, a.hiddens[k]); });
    Object.keys(a.values).forEach(function (k) { setValue(k, a.values[k]); });
    a.props.forEach(function (p) {
      var e = document.getElementById(p.ctrl);
      if (e && p.prop === 'Enabled') e.readOnly = p.value === '0';
      if (e && p.prop === 'Visible') e.style.display = p.value === '0' ? 'none' : '';
    });
    showMessages(a.messages);
    Object.keys(a.grids).forEach(function (k) { drawGrid(a.grids[k]); });
    var chain = Promise.resolve();
    a.commands.forEach(function (c) {
      if (c.redirect) location.href = c.redirect;
      else if (c.popup) openPopup(c.popup, c.returns);
      else if (c.ret) window.parent.gx.popupReturn(c.ret);
      else if (c.refresh) {
        if (waiting) pendingRefresh = true;
        else chain = chain.then(function () { return post('REFRESH', ''); });
      }
    });
    return chain;
  }

  function openPopup(url, returns) {
    waiting = true;
    popupReturns = returns;
    var overlay = el('div', { id: 'gxPopup', style: 'position:fixed;left:0;top:0;right:0;bottom:0;background:rgba(0,0,0,.3)' });
    overlay.appendChild(el('iframe', { src: url, style: 'position:absolute;left:15%;top:10%;width:70%;height:70%;background:#fff;border:1px solid #888' }));
    document.body.appendChild(overlay);
  }

  function popupReturn(vals) {
    popupReturns.forEach(function (name, i) { if (i < vals.length) setValue(name, vals[i]); });
    var overlay = document.getElementById('gxPopup');
    if (overlay) overlay.parentNode.removeChild(overlay);
    waiting = false;
    if (pendingRefresh) { pendingRefresh = false; post('REFRESH', ''); }
  }

  document.addEventListener('DOMContentLoaded', function () {
    document.body.style.opacity = 1;
    Array.prototype.forEach.call(document.querySelectorAll('input[type=hidden][name$=ContainerData]'), function (h) { drawGrid(JSON.parse(h.value)); });
    document.addEventListener('click', function (e) {
      var t = e.target.closest('[data-gx-evt]');
      if (t && t.getAttribute('data-gx-evt')) { e.preventDefault(); fire(t.getAttribute('data-gx-evt')); }
    });
    form().addEventListener('submit', function (e) { e.preventDefault(); });
  });

  // Handlers the page's controls name; leaving a changed field vX fires VX.ISVALID.
  return {
    fire: fire, popupReturn: popupReturn,
    evt: {
      onfocus: function (e) { if (e.gxOld === undefined) e.gxOld = e.value; },
      onchange: function () { },
      onblur: function (e) {
        if (e.gxOld !== undefined && e.value !== e.gxOld && /^v/.test(e.name)) { e.gxOld = e.value; fire('E' + e.name.toUpperCase() + '.ISVALID.'); }
      },
      setGridEvt: function () { }
    },
    date: { valid_date: function () { return true; } }
  };
})();
